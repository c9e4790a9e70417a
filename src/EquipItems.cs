using UnityEngine;

/// <summary>
/// Example script showing how can you equip items. Attach to any parent of <see cref="UIEquipmentSlot"/>.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	/// <summary>
	/// List of database IDs for the items you want to equip in the very beginning.
	/// </summary>

	public int[] itemIDs;

	void Start ()
	{
		// With no IDs nothing is equipped, but the component is still destroyed below.
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment ie = GetComponent<InvEquipment>();
			// Adds an equipment component when the object has none.
			if (ie == null) ie = gameObject.AddComponent<InvEquipment>();

			// Integer Random.Range excludes the max, so quality falls between 0 and 11.
			int maxQuality = 12;

			// Loop through all item IDs
			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				// Try to look up the item
				int lookup = itemIDs[i];
				InvBaseItem bi = InvDatabase.FindByID(lookup);

				// Unknown IDs are logged and skipped; the remaining IDs still equip.
				if (bi != null)
				{
					// Create the item
					InvGameItem item = new InvGameItem(lookup, bi);

					// Randomize it's quality
					item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);

					// Randomize the item level
					item.itemLevel = NGUITools.RandomRange(bi.minItemLevel, bi.maxItemLevel);

					// Equip it
					ie.Equip(item);
				}
				else Debug.LogWarning("Can't resolve the item ID of " + lookup);
			}
		}

		// Since we only needed this component to run once, we can destroy it now
		Destroy(this);
	}
}
