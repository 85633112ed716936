/*
 * Shows the outcome of a titan enhance by comparing level snapshots taken before and after it.
 * When the level rose, it names the new level and shows a single level panel or a table of reward
 * levels. When it did not, the next level's panel gets a bar that animates from the old XP ratio
 * toward the new one. Show loads the prefab and calls Setup once.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.torvinex.wolf.config;
using UnityEngine;

public class TitanEnhanceLevelUpDialog : BaseDialog
{
    /// <summary>
    /// Level, XP within that level, and the XP cap of that level, passed as value copies.
    /// </summary>
    public struct LevelProgress
    {
        public int Level;
        public int XP;
        public int Cap;
    }
    
    [SerializeField]
    private UILabel DescriptionLabel;
    [SerializeField]
    private TitanLevelsItem Single;
    [SerializeField]
    private SAPooledUITable Multiple;
    [SerializeField]
    private TitanLevelsItem MultiplePrefab;

    float currentRatio;
    float endRatio;

    void Setup(TitanTemplate titanTemplate, LevelProgress oldLevel, LevelProgress newLevel)
    {
        if (oldLevel.Level < newLevel.Level)
        {
            DescriptionLabel.text = Lang.Tran("reward-titan-level-received", new Dictionary<string, string> { { "Titan", Lang.Tran(titanTemplate.name) }, { "Level", newLevel.Level.ToString() } });

            // A rise of exactly one level uses the single panel. Larger rises hide it and list
            // levels starting after the old one.
            if (newLevel.Level == oldLevel.Level + 1)
            {
                SetupSingle(titanTemplate, newLevel.Level);
            }
            else
            {
                Single.gameObject.SetActive(false);
                SetupMultiple(titanTemplate, oldLevel.Level + 1, newLevel.Level);
            }
        }
        else
        {
            // Shows the XP still needed, Cap minus XP. For example, cap 300 and XP 120 gives 180.
            DescriptionLabel.text = Lang.Tran("titan-xp-required", new Dictionary<string, string> { { "xp", (newLevel.Cap - newLevel.XP).ToString() } });

            SetupSingle(titanTemplate, oldLevel.Level + 1);
            currentRatio = (float)oldLevel.XP / (float)oldLevel.Cap;
            endRatio = (float)newLevel.XP / (float)newLevel.Cap;

            BarSymbol progressBar = Single.GetProgressBar();
            progressBar.SetValue(currentRatio, 1f);
            progressBar.SetSecondaryValue(endRatio, 1f);
            StartCoroutine(UpdateAnimation());
        }
    }

    /// <summary>
    /// After half a second, raises currentRatio each frame by the smaller of 2 × deltaTime and
    /// endRatio, until it is no longer below endRatio.
    /// </summary>
    IEnumerator UpdateAnimation()
    {
        yield return new WaitForSeconds(0.5f);

        while (currentRatio < endRatio)
        {
            currentRatio = currentRatio + Mathf.Min(2f * Time.deltaTime, endRatio);

            BarSymbol progressBar = Single.GetProgressBar();
            progressBar.SetValue(currentRatio, 1f);

            yield return null;
        }

        yield return null;
    }

    void SetupSingle(TitanTemplate titanTemplate, int level)
    {
        Single.Setup(titanTemplate, level);
    }

    /// <summary>
    /// Levels are keyed by their info key, and a later level overwrites an earlier one with the
    /// same key, so each key keeps its highest level. With no keys the end level is shown alone.
    /// With one key its level is shown alone. With more, the table lists them in ascending order.
    /// </summary>
    void SetupMultiple(TitanTemplate titanTemplate, int startLevel, int endLevel)
    {
        List<int> levels = new List<int>();
        for (int i = startLevel; i < endLevel + 1; ++i)
        {
            levels.Add(i);
        }

        TitanLevelInfo titanLevelInfo = new TitanLevelInfo();
        Dictionary<string, int> levelsToReward = new Dictionary<string, int>();
        foreach (int level in levels)
        {
            titanLevelInfo.UpdateInfo(titanTemplate, level);
            string infoKey = titanLevelInfo.GetInfoKey();
            if (!string.IsNullOrEmpty(infoKey))
            {
                levelsToReward[infoKey] = level;
            }
        }

        List<int> levelsList = levelsToReward.Values.ToList();
        if (levelsList.Count <= 0)
        {
            SetupSingle(titanTemplate, endLevel);
        }
        else if (levelsList.Count == 1)
        {
            SetupSingle(titanTemplate, levelsList[0]);
        }
        else
        {
            levelsList.Sort();
            Multiple.Populate(MultiplePrefab, levelsList, (panel, level) => panel.Setup(titanTemplate, level));

            if (levelsList.Count < 4)
            {
                // With fewer than four entries, the scroll view moves by half the width times the
                // unfilled share. For example, 2 entries move it by width × 0.25.
                Multiple.ScrollView.MoveRelative(new Vector3(Multiple.width*0.5f*(1f-(levelsList.Count/4f)), 0f, 0f));
            }
        }
    }

    public UILabel GetDescriptionLabel() => DescriptionLabel;

    /// <summary>
    /// Returns null when the configured resource fails to load.
    /// </summary>
    public static TitanEnhanceLevelUpDialog Show(TitanTemplate template, LevelProgress oldLevel, LevelProgress newLevel)
    {
        UnityAsset asset = Config.Shared.uiConfig.titanEnhanceLevelUpDialog;
        Object resource = ResourceLoader.Instance.Load(asset);
        if (resource != null)
        {
            TitanEnhanceLevelUpDialog dialog = RootUI.AddDialogPrefab<TitanEnhanceLevelUpDialog>(resource);
            dialog.Setup(template, oldLevel, newLevel);
            return dialog;
        }

        return null;
    }
}
