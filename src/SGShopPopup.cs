/*
 * A Popup subclass with no members of its own.
 */
using UPM.KetchappStarterKit;

public class SGShopPopup : Popup
{
}
