/*
 * Specializes the generic gacha button for DriftGachaPopup without adding members.
 */
using UnityEngine;
using UnityEngine.UI;
using UPM.KetchappStarterKit;

namespace CaldeLin
{
  public class DriftGachaButton : GachaButton<DriftGachaPopup>
  {
  }
}
