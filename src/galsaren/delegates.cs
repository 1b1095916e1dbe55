/*
 * Declares event handler signatures that carry a new dirty flag, display name or location item
 * count.
 */
namespace galsaren
{
	public delegate void UnsavedChangedEventHandler(object sender, bool isDirty);
	public delegate void DisplayNameChangedEventHandler(object sender, string newName);
	public delegate void LocationItemsCountChangedHandler(object sender, int newCount);
}
