// Stand-in for ScrollSnapRect, the paging scroll-view script from outside the project: the scroll
// view's swipes set _currentPage; here a host sets it.
using UnityEngine;

public class ScrollSnapRect : MonoBehaviour
{
    public int _currentPage;
}
