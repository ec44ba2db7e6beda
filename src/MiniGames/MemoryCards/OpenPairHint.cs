/*
 * Triggers the memory-cards game's open-pair action right away, then reports completion to the
 * caller only after a half-second delay scheduled through LeanTween on the current mini-game
 * activator's GameObject.
 */
using System;
using UnityEngine;

namespace MiniGames.MemoryCards
{
    public class OpenPairHint : HOHint
    {
        public static string Path = "Items.MemoryCardsTools.OpenPairHint";

        const float CooldownTime = 0.5f;

        public OpenPairHint(HOHintManager hm) : base(hm) { }


        public override void StartHint(Action finish)
        {
            Game.UseOpenPairHint();
            // The caller's finish callback is not invoked here; it runs 0.5 seconds later via
            // CooldownFinished.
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

        MemoryCardsGame Game => (MemoryCardsGame)HintManager.Game;

        GameObject GameObject => MiniGameControllerFactory.Current.BaseActivator.gameObject;
    }

}
