/*
 * Runs a win-streak event through a singleton whose date and level are stored in DB. On
 * construction it reads the stored values, loads a text config and runs CheckActive. CheckActive
 * decides, at most once per calendar day, whether the event is active. AddRewards turns random
 * plain blocks into special blocks for the current level, moves the level into TempLevel and sets
 * CurrentLevel to zero. RewardLevelUp then puts the level back and adds one. If RewardLevelUp is
 * not called, the streak stays at zero. Reload throws away the instance and builds a new one.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class WinningStreak : BaseManager
{
    private const string Key_Last_Active = "Win_Key_Last_Active";
    private const string Key_Current_Level = "Win_Key_Current_Level";

    /// <summary>
    /// Building a second instance while Instance is set throws, which is why Reload clears Instance
    /// first. InitData runs only for the instance that becomes Instance.
    /// </summary>
    public WinningStreak()
    {
        if (Instance == null)
        {
            Instance = this;

            InitData();
        }
        else
        {
            throw new Exception();
        }
    }

    public static WinningStreak Instance { get; private set; }

    private WinningStreakData data;

    private bool isActive;
    public bool IsActive
    {
        get
        {
            return isActive;
        }
    }

    private DateTime lastActiveDate;
    /// <summary>
    /// The setter writes to DB in the invariant culture, so InitData can parse the string back
    /// whatever the device locale is.
    /// </summary>
    public DateTime LastActiveDate
    {
        get
        {
            return lastActiveDate;
        }
        set
        {
            lastActiveDate = value;
            DB.SetString(Key_Last_Active, Convert.ToString(lastActiveDate, CultureInfo.InvariantCulture));
        }
    }

    private int currentLevel;
    /// <summary>
    /// Every assignment is saved to DB, including the zeroing in AddRewards and CheckActive.
    /// </summary>
    public int CurrentLevel
    {
        get
        {
            return currentLevel;
        }
        set
        {
            currentLevel = value;
            DB.SetInt(Key_Current_Level, currentLevel);
        }
    }

    private DateTime currentDate;
    /// <summary>
    /// The first CheckActive that gets past the open-level check resets currentDate, which forces a
    /// full check. After that, currentDate limits the full check to once per day.
    /// </summary>
    private bool checkWhenLevelChange;

    /// <summary>
    /// Holds the level between AddRewards and RewardLevelUp, while CurrentLevel is zero.
    /// </summary>
    public int TempLevel { get; private set; }

    public override void Reload()
    {
        Instance = null;
        new WinningStreak();
    }

    private void InitData()
    {
        // If the key is missing, DateTime.MinValue is written in the invariant culture and then
        // parsed back.
        LastActiveDate = Convert.ToDateTime(DB.GetString(Key_Last_Active, Convert.ToString(DateTime.MinValue, CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture);

        CurrentLevel = DB.GetInt(Key_Current_Level);

        currentDate = DateTime.MinValue;

        // If the config file is missing or empty, data stays null, and CheckActive then leaves the
        // event inactive.
        LoadConfig();

        CheckActive();
    }

    public void CheckActive()
    {
        if (!GameEnviroment.Instance.OpenWinningStreak)
        {
            isActive = false;
            return;
        }

        if (data == null)
        {
            isActive = false;
            return;
        }

        if (LocalUser.Current.StageAvailableCount < data.openLevel)
        {
            isActive = false;
            return;
        }

        if (!checkWhenLevelChange)
        {
            checkWhenLevelChange = true;

            currentDate = DateTime.MinValue;
        }

        // 如果是同一天则返回
        if (currentDate.CompareTo(GlobalVars.TimeNow.Date) == 0)
        {
            return;
        }
        
        currentDate = GlobalVars.TimeNow.Date;

        // 如果上次活跃时间大于当前时间则将上次活跃时间设为最小值
        if (LastActiveDate > GlobalVars.TimeNow.Date)
        {
            LastActiveDate = DateTime.MinValue;
        }

        // The event is active while LastActiveDate plus activeDuration hours falls after today's
        // midnight. For example, last active Monday 00:00 with a duration of 48 gives Wednesday
        // 00:00. That is after Tuesday's midnight, so the event is active on Tuesday, but on
        // Wednesday the two are equal, so it is not.
        if ((LastActiveDate.AddHours(data.activeDuration)).CompareTo(GlobalVars.TimeNow.Date) > 0)
        {
            CurrentLevel = DB.GetInt(Key_Current_Level);
            
            isActive = true;
        }
        else
        {
            CurrentLevel = 0;

            // Otherwise the code looks at today and the six days before it, newest first. Each
            // day's weekday, after ToInt, is compared with activeDays. The first match becomes the
            // new LastActiveDate and is tested with the same window rule, and the loop exits.
            DateTime nowDate = GlobalVars.TimeNow.Date;
            for (int i = 0; i < 7; i++)
            {
                int day = nowDate.AddDays(-i).DayOfWeek.ToInt();

                for (int j = 0; j < data.activeDays.Length; j++)
                {
                    if (data.activeDays[j] == day)
                    {
                        LastActiveDate = nowDate.AddDays(-i);
                        
                        if ((LastActiveDate.AddHours(data.activeDuration)).CompareTo(GlobalVars.TimeNow.Date) > 0)
                        {
                            CurrentLevel = DB.GetInt(Key_Current_Level);

                            isActive = true;
                        }
                        else
                        {
                            CurrentLevel = 0;

                            isActive = false;
                        }

                        return;
                    }
                }
            }

            // 没找到则置活动状态为否
            isActive = false;
        }
    }

    private void LoadConfig()
    {
        string content = ResourceManager.Singleton.LoadTextFile("WinningStreakConfig");

        if (!string.IsNullOrEmpty(content))
        {
            data = new WinningStreakData();

            ConfigOperator operation = new ConfigOperator();
            // Only the first row is used, with columns split on tabs or spaces. Column 0 is the
            // open level, column 1 the weekday numbers split by commas, and column 2 the active
            // duration in hours. Each later column is one streak level's rewards, as
            // comma-separated Color:Count pairs, where Color is a TBlockColor name. For example,
            // columns "Bomb:1" and "Bomb:1,LineBomb:1" give level 1 one reward and level 2 two. A
            // bad number or name throws from Convert or Enum.Parse.
            var config = operation.ReadTextTable(content, new string[] { "\t", " " });

            data.openLevel = Convert.ToInt32(config[0][0]);

            string[] day = config[0][1].Split(',');
            data.activeDays = new int[day.Length];
            for (int i = 0; i < day.Length; i++)
            {
                data.activeDays[i] = Convert.ToInt32(day[i]);
            }

            data.activeDuration = Convert.ToInt32(config[0][2]);

            data.rewardDatas = new List<RewardData[]>();
            for (int i = 3; i < config[0].Length; i++)
            {
                string[] blockDatas = config[0][i].Split(',');

                RewardData[] temp = new RewardData[blockDatas.Length];

                for (int j = 0; j < blockDatas.Length; j++)
                {
                    string[] colorAndCount = blockDatas[j].Split(':');
                    
                    temp[j] = new RewardData((TBlockColor)Enum.Parse(typeof(TBlockColor), colorAndCount[0]), Convert.ToInt32(colorAndCount[1]));
                }

                data.rewardDatas.Add(temp);
            }
        }
        else
        {
            isActive = false;
        }
    }
    
    public void AddRewards()
    {
        // No reward is given when the level is below 1 or when a stage below the highest available
        // one is replayed. TempLevel is then 0, so a later RewardLevelUp sets the level to 1.
        if (currentLevel < 1 || GlobalVars.CurStageNum < LocalUser.Current.StageAvailableCount)
        {
            TempLevel = 0;
            return;
        }
        
        // Candidates are blocks in the board range that exist, have no special and are not locked.
        List<Position> pool = new List<Position>();
        for (int x = GameLogic.BlockXStart; x <= GameLogic.BlockXEnd; x++)
        {
            for (int y = GameLogic.BlockYStart; y <= GameLogic.BlockYEnd; y++)
            {
                if (GameLogic.Singleton.m_blocks[x, y] == null)
                {
                    continue;
                }
                
                if (GameLogic.Singleton.m_blocks[x, y].special != TSpecialBlock.Nothing)
                {
                    continue;
                }

                if (GameLogic.Singleton.m_blocks[x, y].CurState == BlockState.Locked)
                {
                    continue;
                }

                pool.Add(new Position(x, y));
            }
        }

        // With fewer than 9 candidates, or while FTUE has not stopped, no blocks change. The level
        // is still moved into TempLevel and zeroed, as after a normal reward.
        if (pool.Count < 9)
        {
            TempLevel = CurrentLevel;

            CurrentLevel = 0;
            
            return;
        }

        if (!GameLogic.Singleton.m_bStopFTUE)
        {
            TempLevel = CurrentLevel;

            CurrentLevel = 0;

            return;
        }

        Vector2 startPos = new Vector2(GameLogic.GetXPos(0), -GameLogic.GetYPos(0, 9));
        float totalDelay = 0;
        // The rewards for level n are in rewardDatas[n - 1], and each entry gives one block.
        for (int i = 0; i < data.rewardDatas[currentLevel - 1].Length; i++)
        {
            var position = pool[UnityEngine.Random.Range(0, pool.Count)];
            GameBlock block = GameLogic.Singleton.m_blocks[position.x, position.y];
            switch (data.rewardDatas[currentLevel - 1][i].color)
            {
                case TBlockColor.Bomb:
                    block.special = TSpecialBlock.Bomb;
                    break;
                case TBlockColor.XBomb:
                    block.special = TSpecialBlock.XBomb;
                    break;
                case TBlockColor.LineBomb:
                    // LineBomb becomes a row or a plain line bomb with equal chance, since
                    // Range(0, 2) returns 0 or 1.
                    block.special = UnityEngine.Random.Range(0, 2) > 0 ? TSpecialBlock.LineBombRow : TSpecialBlock.LineBomb;
                    break;
                case TBlockColor.ColorBomb:
                    block.special = TSpecialBlock.Rainbow;
                    break;
            }
            // Removing the chosen position means no block is picked twice.
            pool.Remove(position);

            Vector2 endPos = UIToolkits.GetUIObjectScreenPos(block.m_blockTransform, GameLogic.Singleton.m_gameHeadUI.CurCamera);

            // Each flight starts 0.2 seconds after the one before it, and the block's sprite is
            // refreshed when its flight lands. totalDelay keeps the largest delay returned, so the
            // hint waits for the last flight.
            float delay = FlyEffectManager.Singleton.AddFlyEffect(
                EffectSprite.GameElemSprite1,
                GameUtil.GetSpecialImgStr(block.special),
                "stepanim",
                startPos,
                endPos,
                0f,
                0.2f * i,
                () => { block.RefreshBlockSprite(); }
            );

            totalDelay = Mathf.Max(delay, totalDelay);
        }

        Timer.AddDelayFunc(totalDelay, () =>
        {
            // The hint is rebuilt only after all the specials have landed.
            GameLogic.Singleton.ClearHelpPoint();
            GameLogic.Singleton.Help();
        });

        // The level is held in TempLevel and reset to zero so a loss clears the streak;
        // RewardLevelUp restores it and adds one.
        TempLevel = CurrentLevel;
        
        CurrentLevel = 0;
    }

    public void RewardLevelUp()
    {
        // The parked level is put back and raised by one. If it goes past the number of configured
        // levels it is capped at the last one and no popup is queued. Otherwise the
        // UIWinningStreak popup is registered with MapPopManager. For example, with 3 reward
        // columns, TempLevel 3 becomes 4, which is capped to 3.
        CurrentLevel = TempLevel;

        TempLevel = 0;

        CurrentLevel++;

        if (CurrentLevel > data.rewardDatas.Count)
        {
            CurrentLevel = data.rewardDatas.Count;
        }
        else
        {
            MapPopManager.SetPopWindowInMap(UIWindowManager.Singleton.GetUIWindow<UIWinningStreak>(), 5);
        }
    }

    /// <summary>
    /// Parsed config: the open stage, the weekday numbers, the active duration in hours, and one
    /// reward array for each streak level.
    /// </summary>
    public class WinningStreakData
    {
        public int openLevel;
        public int[] activeDays;
        public int activeDuration;
        public List<RewardData[]> rewardDatas;
    }

    public class RewardData
    {
        public TBlockColor color;

        public int count;

        public RewardData(TBlockColor color, int count)
        {
            this.color = color;
            this.count = count;
        }
    }
    
}
