/*
 * Shows one chicken's feeding stats as a floating panel: SetFeedData fills the level, name and
 * weight labels and the progress bar and pins the panel to the given transform, and FixedUpdate
 * keeps copying that transform's position while one is set.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class FeedStats : MonoBehaviour
{
    public TextMeshProUGUI levelLabel;
    public TextMeshProUGUI nameLabel;
    public TextMeshProUGUI weigthLabel;
    public Image barFill;
    public ScaleTweener tween;
    Transform target;

    public TextMeshProUGUI maxLabel;

    public void SetFeedData(Transform chichenTransform,string name,int GorditoLevel, string weight,float CurrentFill,float FillLimit)
    {
        levelLabel.text = GorditoLevel.ToString();
        nameLabel.text = name;
        weigthLabel.text = weight;

        // Below level 10 the bar shows progress toward the limit, so 4 of 10 gives 0.4; at level
        // 10 it is full and the max label appears.
        if (GorditoLevel < 10)
        {
            barFill.fillAmount = Mathf.InverseLerp(0,FillLimit, CurrentFill);
            maxLabel.gameObject.SetActive(false);
        }
        else
        {
            barFill.fillAmount = 1;
            maxLabel.gameObject.SetActive(true);
        }

        target = chichenTransform;
        if (target != null)
        { 
            transform.position = target.position;
            
        }
    }

    private void FixedUpdate()
    {
        if(target != null)
        {
            transform.position = target.position;
        }
    }
}
