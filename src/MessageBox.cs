/*
 * Creates a box parented to the host, with message and button texts looked up by id, an unknown id
 * showing as is; OnButtonClicked hands the stored handler a Button naming this box.
 */
using System;
using UnityEngine;

public class MessageBox : MonoBehaviourEx
{
	public class Button
	{
		public MessageBox MessageBox;
	}

	public UILabel text;
	public UILabel buttonText;
	Action<Button> onButton;

	public static void ShowMessageBox( MonoBehaviour host, string textId, Action<Button> onButton, string buttonTextId )
	{
		MessageBox box = new GameObject( "MessageBox" ).AddComponent<MessageBox>();
		box.transform.parent = host.transform;
		box.text = box.gameObject.AddComponent<UILabel>();
		box.text.text = InstancesManager.LocalizationManager.GetLocalizedStringUseID( textId, true );
		box.buttonText = box.gameObject.AddComponent<UILabel>();
		box.buttonText.text = InstancesManager.LocalizationManager.GetLocalizedStringUseID( buttonTextId, true );
		box.onButton = onButton;
	}

	public void OnButtonClicked() => onButton( new Button { MessageBox = this } );

	/// <summary>
	/// Destroy drops the object, so FindObjectOfType stops finding the box.
	/// </summary>
	public void Close() => Destroy( gameObject );
}
