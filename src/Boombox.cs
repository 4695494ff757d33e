/*
 * Gives other scripts one shared Boombox through instance, whose AudioSource they use to play
 * one-shot effects. It also maps each Samples value to a clip loaded from the Resources Sounds
 * folder. The instance getter finds an existing Boombox in the scene or, failing that, creates a
 * new GameObject with one. Awake then keeps that object alive across scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Boombox : MonoBehaviour
{
    /// <summary>
    /// Cached result of the lookup in instance. Unity's overloaded bool test treats a destroyed
    /// Boombox as missing, so a destroyed one is looked up again.
    /// </summary>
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

                    // Builds a new GameObject and adds a Boombox to it, so callers still receive
                    // an instance after the error is logged.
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

    /// <summary>
    /// Loads the clip through Resources.Load on every call rather than caching it. Any value
    /// without its own branch falls back to the Cancel clip.
    /// </summary>
    public static AudioClip SampleBank(Samples s)
    {
        if (s == Samples.SelectLight)
        {
            return (AudioClip)Resources.Load("Sounds/Select-Light");
        }
        else if (s == Samples.SelectHeavy)
        {
            return (AudioClip)Resources.Load("Sounds/Select-Heavy");
        }
        else if (s == Samples.ConfirmShort)
        {
            return (AudioClip)Resources.Load("Sounds/Confirm-Short");

        }
        else if (s == Samples.ConfirmLong)
        {
            return (AudioClip)Resources.Load("Sounds/Confirm-Long");
        }
        else if (s == Samples.Backstep)
        {
            return (AudioClip)Resources.Load("Sounds/Backstep");
        }
        else if (s == Samples.Cancel)
        {
            return (AudioClip)Resources.Load("Sounds/Cancel");
        }
        else if (s == Samples.PlayerHit)
        {
            return (AudioClip)Resources.Load("Sounds/Player-Damaged");
        }
        else if (s == Samples.EnemyHit)
        {
            return (AudioClip)Resources.Load("Sounds/Enemy-Damaged-2");
        }
        else if (s == Samples.GemCollect)
        {
            return (AudioClip)Resources.Load("Sounds/Gem-Collect");
        }
        else if (s == Samples.EnemyDeath)
        {
            return (AudioClip)Resources.Load("Sounds/Enemy-Death");
        }
        else if (s == Samples.BossDeath)
        {
            return (AudioClip)Resources.Load("Sounds/Boss-Death");
        }else if (s == Samples.DoubleDmg)
        {
            return (AudioClip)Resources.Load("Sounds/Double-Dmg");
        }
        else
        {
            return (AudioClip)Resources.Load("Sounds/Cancel");
        }
    }
}
