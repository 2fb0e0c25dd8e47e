/*
 * Empty base class for friend views that adds nothing to UIBaseView.
 */
using UnityEngine;

public class FriendUIBaseView : UIBaseView {

}
