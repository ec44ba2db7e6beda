/*
 * Scripted session: loads the data, opens and prints the bank tile, clicks info, the box button
 * and Buy through SendMessage, then uses each card hint and prints the cards right after it and
 * 2.5 s later.
 */
using System;
using System.Linq;
using MiniGames.MemoryCards;
using UnityEngine;
using UnityEngine.Purchasing;

// Set before InstancesManager is added, because its Awake builds the products manager, which reads
// prices only then.
Store.Prices["monthly"] = "$4.99";
Scene.Add<InstancesManager>("Instances");
Scene.Add<IsometricController>("Isometric");
BankViewController bank = Scene.Bank();
bank.Open();
Console.WriteLine(Scene.Show(bank.subscriptionItem));
bank.subscriptionItem.SendMessage("OnInfoClicked");
MessageBox box = GameObject.FindObjectOfType<MessageBox>();
Console.WriteLine("Box: " + box.text.text + " [" + box.buttonText.text + "]");
box.SendMessage("OnButtonClicked");
bank.subscriptionItem.SendMessage("OnBuyClicked");
Console.WriteLine("Bank open: " + bank.gameObject.activeSelf);

MemoryCardsGame game = MiniGameControllerFactory.Create<MemoryCardsGame>(bank);
void Cards(string when) => Console.WriteLine(when + ": " + string.Join(" ", game.Cards.Select(c => c.IsOpen ? c.Kind + "" : "?")));
Cards("Cards");
foreach (string hint in new[] { OpenPairHint.Path, ShowAllHint.Path })
{
	game.HintManager.UseHint(hint);
	Cards(hint);
	Application.RunFrame(2.5f);
	Cards("2.5 s later");
}
Application.Quit();
