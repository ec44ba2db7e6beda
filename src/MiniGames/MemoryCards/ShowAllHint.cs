/*
 * Triggers the memory-cards game's show-all action right away, then reports completion to the
 * caller only after a three-second delay scheduled through LeanTween on the current mini-game
 * activator's GameObject.
 */
using System;
using UnityEngine;

namespace MiniGames.MemoryCards
{
    public class ShowAllHint : HOHint
    {
        public static string Path = "Items.MemoryCardsTools.ShowAllHint";

        const float CooldownTime = 3f;

        public ShowAllHint(HOHintManager hm) : base(hm) { }


        public override void StartHint(Action finish)
        {
            Game.UseShowAllHint();
            LeanTween.delayedCall(GameObject, CooldownTime, () => { CooldownFinished(finish); });

        }

        private void CooldownFinished(Action finish)
        {
            finish();
        }

        public override void FinishHint()
        {
            
        }

        public override void Dispose()
        {
            
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if the hint manager holds a game that is
        /// not a MemoryCardsGame.
        /// </summary>
        MemoryCardsGame Game => (MemoryCardsGame)HintManager.Game;

        GameObject GameObject => MiniGameControllerFactory.Current.BaseActivator.gameObject;
    }

}
