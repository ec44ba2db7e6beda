/*
 * Runs one hint at a time, made fresh from its path's factory; other UseHint calls are ignored
 * until that hint's finish callback runs.
 */
using System;
using System.Collections.Generic;

public class HOHintManager
{
	public readonly MiniGameController Game;
	public readonly Dictionary<string, Func<HOHint>> Hints = new Dictionary<string, Func<HOHint>>();
	HOHint running;

	public HOHintManager( MiniGameController game ) { Game = game; }

	public void UseHint( string path )
	{
		if( running != null )
			return;

		HOHint hint = running = Hints[path]();
		hint.StartHint( () =>
		{
			running = null;
			hint.FinishHint();
			hint.Dispose();
		} );
	}
}
