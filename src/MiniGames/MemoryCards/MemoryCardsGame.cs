/*
 * Deals four shuffled pairs and registers both hint factories; the two Use methods change which
 * cards are open or matched.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MiniGames.MemoryCards
{
	public class MemoryCardsGame : MiniGameController
	{
		public class Card
		{
			public int Kind;
			public bool IsOpen;
			public bool IsMatched;
		}

		const int PairsCount = 4;
		const float ShowAllTime = 2f;

		/// <summary>
		/// i / 2 gives kinds 0,0,1,1,2,2,3,3; random sort keys then shuffle them.
		/// </summary>
		public List<Card> Cards = Enumerable.Range( 0, PairsCount * 2 ).Select( i => new Card { Kind = i / 2 } ).OrderBy( card => Random.Shared.Next() ).ToList();

		public MemoryCardsGame()
		{
			HintManager.Hints[ShowAllHint.Path] = () => new ShowAllHint( HintManager );
			HintManager.Hints[OpenPairHint.Path] = () => new OpenPairHint( HintManager );
		}

		public void UseOpenPairHint()
		{
			Card card = Cards.FirstOrDefault( c => !c.IsMatched );
			// With all cards matched, card is null and no card's Kind equals it.
			foreach( Card pair in Cards.Where( c => c.Kind == card?.Kind ) )
				pair.IsOpen = pair.IsMatched = true;
		}

		public void UseShowAllHint()
		{
			Cards.ForEach( card => card.IsOpen = true );
			// After two seconds only matched cards stay open.
			LeanTween.delayedCall( BaseActivator.gameObject, ShowAllTime, () => Cards.ForEach( card => card.IsOpen = card.IsMatched ) );
		}
	}
}
