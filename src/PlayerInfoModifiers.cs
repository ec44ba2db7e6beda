/*
 * Amulet timers named by the amulet's full path: AddAmulet starts one at its LifeTime, and Update
 * counts all down, never below zero, raising a tick for each and, at zero, removing it and raising
 * finished.
 */
using System;
using System.Collections.Generic;

public class PlayerInfoModifiers
{
	public class Modifier
	{
		public string AmuletName;
		public float LifeTimer;
	}

	public event Action<Modifier> OnAmuletAdded;
	public event Action<Modifier> OnAmuletTimerTick;
	public event Action<Modifier> OnAmuletTimerFinished;

	readonly List<Modifier> modifiers = new List<Modifier>();

	public Modifier GetModifier( AmuletItemModel amulet ) => modifiers.Find( m => m.AmuletName == amulet.GetFullPath() );

	public void AddAmulet( AmuletItemModel amulet )
	{
		Modifier modifier = new Modifier { AmuletName = amulet.GetFullPath(), LifeTimer = amulet.LifeTime };
		modifiers.Add( modifier );
		OnAmuletAdded?.Invoke( modifier );
	}

	public void Update( float deltaTime )
	{
		// Loops over a copy, so removing here or adding from a handler is allowed.
		foreach( Modifier modifier in modifiers.ToArray() )
		{
			modifier.LifeTimer = Math.Max( 0f, modifier.LifeTimer - deltaTime );
			OnAmuletTimerTick?.Invoke( modifier );
			if( modifier.LifeTimer == 0f )
			{
				modifiers.Remove( modifier );
				OnAmuletTimerFinished?.Invoke( modifier );
			}
		}
	}
}
