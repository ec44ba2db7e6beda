/*
 * Hint base; HOHintManager calls FinishHint and Dispose once StartHint's finish callback runs.
 */
using System;

public abstract class HOHint
{
	protected readonly HOHintManager HintManager;

	protected HOHint( HOHintManager hintManager ) { HintManager = hintManager; }

	public abstract void StartHint( Action finish );
	public abstract void FinishHint();
	public abstract void Dispose();
}
