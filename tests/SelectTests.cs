/*
 * Checks that the character picker enlarges the character on the scroll view's current page,
 * shrinks and lowers the others, and saves the page index under "currentChar", also after the page
 * changes.
 */
using UnityEngine;
using Xunit;

public class SelectTests : EngineTest
{
    [Fact]
    public void PageCharacterGrowsAndDropsAndIsSaved()
    {
        var scroll = Add<ScrollSnapRect>("Scroll View");
        scroll._currentPage = 1;
        var bigger = scroll.gameObject.AddComponent<ScrollBigger>();
        bigger.mainCamera = Add<SelectBtnScript>("Main Camera").gameObject;
        bigger.characters = new[] { new GameObject("Cube"), new GameObject("Tetrahedron"), new GameObject("Octahedron") };
        // Every character starts at scale 0.75 and bottom offset 80, so the test sees both the
        // growth to 1 with offset 0 and the shrink to 0.45–0.5 with offset 160.
        foreach (var character in bigger.characters)
        {
            character.transform.localScale = new Vector3(0.75f, 0.75f, 0.75f);
            character.GetComponent<RectTransform>().offsetMin = new Vector2(0, 80);
        }

        Host.Run(1);
        Assert.Equal(1, bigger.characters[1].transform.localScale.x, 4);
        Assert.Equal(0, bigger.characters[1].GetComponent<RectTransform>().offsetMin.y);
        Assert.InRange(bigger.characters[0].transform.localScale.x, 0.45f, 0.5f);
        Assert.Equal(160, bigger.characters[0].GetComponent<RectTransform>().offsetMin.y);
        Assert.Equal(1, PlayerPrefs.GetInt("currentChar"));

        scroll._currentPage = 2;
        Host.Step(1f / 30);
        Assert.Equal(2, PlayerPrefs.GetInt("currentChar"));
    }
}
