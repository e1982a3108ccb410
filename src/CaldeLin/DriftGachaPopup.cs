/*
 * A Popup subclass with no members, known only by its type.
 */
using UPM.KetchappStarterKit;

namespace CaldeLin
{
  public class DriftGachaPopup : Popup
  {
  }
}
