// Stand-in for the app store's billing, not a store: every purchase answers unpaid. Only a test's
// own call sets answerPaid; nothing in the game or the host does.
using UnityEngine;

public static class AppStore
{
	public static bool answerPaid;

	public static bool Purchase(string product)
	{
		Debug.Log("purchase " + product + (answerPaid ? ": paid" : ": unpaid"));
		return answerPaid;
	}
}
