using UnityEngine;

/// <summary>
/// The store screen: coin packs are bought from the app store, and their coins added only when
/// it answers paid.
/// </summary>
public class StoreUIController : MonoBehaviour
{
	public static StoreUIController Instance;
	public int[] coinPacks;

	void Awake()
	{
		Instance = this;
	}

	public void GivingCoinsValue(int index)
	{
		if (AppStore.Purchase("coins" + index))
		{
			selectedBikeData.TotalCoins = PlayerPrefs.GetInt("TotalCoins") + coinPacks[index];
			PlayerPrefs.SetInt("TotalCoins", selectedBikeData.TotalCoins);
		}
	}

	public void playButtonSound()
	{
		GameManager.Mee.soundManager.audio.Play();
	}
}
