/*
 * Animates a row of character cards in a snapping scroll view. Each frame it reads the selected
 * page from the ScrollSnapRect on the same object. It lowers and enlarges the card at that index
 * and raises and shrinks every other card. Whenever the selected page changes, it tells the main
 * camera's SelectBtnScript.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollBigger : MonoBehaviour
{
    public int currentPage;
    public GameObject[] characters;
	public GameObject mainCamera;
	/// <summary>
	/// Starts at -1, which no page index matches, so the first Update always reports the initial
	/// page.
	/// </summary>
	public int prevPage = -1;
    private float[] characterX;
    private float transX;
    private float transY;
    private float minSize = 0.5f;
    private float maxSize = 1.0f;

    // Use this for initialization
    void Start()
    {
        currentPage = GetComponent<ScrollSnapRect>()._currentPage;

        characterX = new float[characters.Length];
        for (int i = 0; i < characters.Length; i++)
        {
            characterX[i] = characters[i].GetComponent<RectTransform>().offsetMin.x;
        }
    }

    // Update is called once per frame
    void Update()
    {
        currentPage = GetComponent<ScrollSnapRect>()._currentPage;

        for (int i = 0; i < characters.Length; i++)
        {
            transX = 0;
            transY = 0;

            // Moves are fixed per frame and not scaled by Time.deltaTime, so speed follows frame
            // rate. A card that is not selected rises 40 per frame while below 150, e.g. 0, 40,
            // 80, 120, 160, and then stops. The selected card drops 40 per frame until offsetMin.y
            // is 0 or less.
            if (i != currentPage)
            {
                if (characters[i].GetComponent<RectTransform>().offsetMin.y < 150)
                {
                    transY = 40f;
                }
            }
            else if (i == currentPage)
            {
                if (characters[i].GetComponent<RectTransform>().offsetMin.y > 0)
                {
                    transY = -40f;
                }
            }

            if (transX != 0 || transY != 0)
            {
                characters[i].GetComponent<RectTransform>().offsetMin = new Vector2(characters[i].GetComponent<RectTransform>().offsetMin.x + transX, characters[i].GetComponent<RectTransform>().offsetMin.y + transY);
            }

            // Scale also changes 0.05 per frame, so going from 1.0 down to 0.5 takes about ten
            // frames.
            if (i != currentPage)
            {
                if (characters[i].transform.localScale.x > minSize && characters[i].transform.localScale.y > minSize)
                {
                    characters[i].transform.localScale = characters[i].transform.localScale - new Vector3(0.05f, 0.05f, 0.05f);
                }
            }
            else if (i == currentPage)
            {
                if (characters[i].transform.localScale.x < maxSize && characters[i].transform.localScale.y < maxSize)
                {
                    characters[i].transform.localScale = characters[i].transform.localScale + new Vector3(0.05f, 0.05f, 0.05f);
                }
            }
			// Update items on selected character change
			if(prevPage != currentPage) {
				mainCamera.GetComponent<SelectBtnScript>().updateItemsOnPageChanged(currentPage);
				prevPage = currentPage;
			}
        }
    }
}
