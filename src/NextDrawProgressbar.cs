/*
 * Shows progress toward the next draw as coins over cost. The fill is clamped between 0.02 and 1
 * and the label reads coins/cost. Example: 150 coins at cost 500 give 0.3 and 150/500, while 0
 * coins still show a 0.02 sliver.
 */
using UnityEngine;
using UnityEngine.UI;

public class NextDrawProgressbar : MonoBehaviour
{
    #region Private members

    [SerializeField]
    private Image progressBarFill;

    [SerializeField]
    private CustomFontText fillAmountText;

    private const string FILL_AMOUNT_FORMAT = "{0}/{1}";

    private const float MIN_VALUE = 0.02f;
    private const float MAX_VALUE = 1.0f;

    #endregion

    #region Public members

    public void Init(int drawCost)
    {
        Refresh(drawCost);
    }

    public void Hide()
    {
        gameObject.SetActive(false);
    }

    public void Refresh(int drawCost)
    {
        progressBarFill.fillAmount = Mathf.Clamp((float)PlayerData.Instance.GetCoinsCount() / drawCost, MIN_VALUE, MAX_VALUE);
        fillAmountText.prop.textValue = string.Format(FILL_AMOUNT_FORMAT, PlayerData.Instance.GetCoinsCount(), drawCost);
        fillAmountText.Refresh();
    }

    #endregion
}
