using UnityEngine;
using UnityEngine.SceneManagement;

public class Boombox : MonoBehaviour
{
    private static Boombox _instance = null;

    public enum Samples
    {
        SelectLight,
        SelectHeavy,
        ConfirmShort,
        ConfirmLong,
        Backstep,
        Cancel,
        PlayerHit,
        EnemyHit,
        GemCollect,
        EnemyDeath,
        BossDeath,
        DoubleDmg,
    }

    public static Boombox instance
    {
        get
        {
            if (!_instance)
            {
                _instance = FindObjectOfType(typeof(Boombox)) as Boombox;

                if (!_instance)
                {
                    Debug.LogError("No Boombox....");

                    var spawnBoomBox = new GameObject("Boombox");
                    _instance = spawnBoomBox.AddComponent<Boombox>();
                }
            }
            return _instance;
        }
    }
    
    void Awake()
    {
        DontDestroyOnLoadManager.DontDestroyOnLoad(this.gameObject);
    }

    public static AudioClip SampleBank(Samples s)
    {
        if (s == Samples.SelectLight)
        {
            AudioClip sample = (AudioClip)Resources.Load("Sounds/Select-Light");
            return sample;
        }
        else if (s == Samples.SelectHeavy)
        {
            AudioClip sample = (AudioClip)Resources.Load("Sounds/Select-Heavy");
            return sample;
        }
        else if (s == Samples.ConfirmShort)
        {
            AudioClip sample = (AudioClip)Resources.Load("Sounds/Confirm-Short");
            return sample;

        }
        else if (s == Samples.ConfirmLong)
        {
            AudioClip sample = (AudioClip)Resources.Load("Sounds/Confirm-Long");
            return sample;
        }
        else if (s == Samples.Backstep)
        {
            AudioClip sample = (AudioClip)Resources.Load("Sounds/Backstep");
            return sample;
        }
        else if (s == Samples.Cancel)
        {
            AudioClip sample = (AudioClip)Resources.Load("Sounds/Cancel");
            return sample;
        }
        else if (s == Samples.PlayerHit)
        {
            AudioClip sample = (AudioClip)Resources.Load("Sounds/Player-Damaged");
            return sample;
        }
        else if (s == Samples.EnemyHit)
        {
            AudioClip sample = (AudioClip)Resources.Load("Sounds/Enemy-Damaged-2");
            return sample;
        }
        else if (s == Samples.GemCollect)
        {
            AudioClip sample = (AudioClip)Resources.Load("Sounds/Gem-Collect");
            return sample;
        }
        else if (s == Samples.EnemyDeath)
        {
            AudioClip sample = (AudioClip)Resources.Load("Sounds/Enemy-Death");
            return sample;
        }
        else if (s == Samples.BossDeath)
        {
            AudioClip sample = (AudioClip)Resources.Load("Sounds/Boss-Death");
            return sample;
        }else if (s == Samples.DoubleDmg)
        {
            AudioClip sample = (AudioClip)Resources.Load("Sounds/Double-Dmg");
            return sample;
        }
        else
        {
            AudioClip sample = (AudioClip)Resources.Load("Sounds/Cancel");
            return sample;
        }
    }
}
