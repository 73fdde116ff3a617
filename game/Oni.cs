/*
 * Runs one enemy unit whose type is picked by Num. Start sets its stats and walk animation from
 * the saved per-type level. Each FixedUpdate then redraws the health bar, finds the nearest Ninja,
 * and either walks left or stops and plays its attack animation. Damage is dealt only when the
 * animator reaches a set attack frame: Attack spawns an OniBullet and writes its damage to that
 * class's static field. The Swipe flag and the Reset coroutine keep one frame from firing twice.
 * CheckHealth pays out score, skill, kills and a coin once, when health drops below 1.
 */
using System;
using System.Collections; using System.Collections.Generic; using UnityEngine;
[Serializable]
public class Oni : MonoBehaviour
{
    public float Speed;
    public int Num;
    public SpriteRenderer Tex;
    public Animator anim;
    public LineRenderer HBar;
    public Material Gre;
    public Material Yel;
    public Material Red;
    public GameObject Coin;
    public GameObject Bull;
    public GameObject DBull;
    public GameObject OArr;
    public GameObject Outline;
    public GameObject OutlineB;
    public bool debug;
    /// <summary>
    /// Nearest Ninja found this step; Dist and Enem keep their last values on steps when no Ninja
    /// exists.
    /// </summary>
    private GameObject Closest;
    private Ninja Enem;
    private float Dist;
    private int OLevel;
    [NonSerialized]
    public static Ninja colteam;
    public float Health;
    [NonSerialized]
    public static string Team;
    private CastleGen Castles;
    private Stonewall Stone;
    private GameObject Pink;
    private GameObject Blue;
    private int MinAtt;
    private int MaxAtt;
    private float SpeAtt;
    private float SkillP;
    /// <summary>
    /// Playing and SPlaying mark which animation (attack or walk) was last started, so it is
    /// started only on a change of state and not restarted every step.
    /// </summary>
    private bool Stopped;
    private bool Attacking;
    private bool Playing;
    private bool SPlaying;
    /// <summary>
    /// Guards CheckHealth so the death reward is paid once, even though the object lingers 0.5 s
    /// before it is destroyed.
    /// </summary>
    private bool Died;
    private int CurHealth;
    private int TotHealth;
    private float z0;
    private float Offset;
    private float LOffset;
    /// <summary>
    /// Set when an attack frame fires Attack and cleared 0.2 s later by Reset, so the same sprite
    /// frame seen over several FixedUpdates deals damage once.
    /// </summary>
    private bool Swipe;
    private int Unit1LVL;
    private int Unit2LVL;
    private int Unit3LVL;
    private int Unit4LVL;
    private int Unit5LVL;
    private int Unit6LVL;
    private int Unit7LVL;
    private int Unit8LVL;

    public virtual void Start()
    {
        z0 = transform.position.z;
        // The int overload of Random.Range excludes its upper bound, so this yields a whole number
        // from -30 to 29.
        Offset = UnityEngine.Random.Range(-30, 30);
        // PlayerPrefs.GetInt returns 0 for a key that was never saved.
        Unit1LVL = PlayerPrefs.GetInt("OniUnit1Level");
        Unit2LVL = PlayerPrefs.GetInt("OniUnit2Level");
        Unit3LVL = PlayerPrefs.GetInt("OniUnit3Level");
        Unit4LVL = PlayerPrefs.GetInt("OniUnit4Level");
        Unit5LVL = PlayerPrefs.GetInt("OniUnit5Level");
        Unit6LVL = PlayerPrefs.GetInt("OniUnit6Level");
        Unit7LVL = PlayerPrefs.GetInt("OniUnit7Level");
        Unit8LVL = PlayerPrefs.GetInt("OniUnit8Level");
        Team = "Pink";
        // Each Num block has the same pattern. Levels below 7 use the "One" animation, 7 to 13 use
        // "Two", and 14 and up use "Three". Stats grow linearly from level 1. For example, at
        // level 3 this type gets Health 22 + 2·20 = 62, MinAtt 1 + 2·3 = 7 and MaxAtt 8.
        if (Num == 1)
        {
            if (Unit1LVL < 7) anim.Play("EyeWalkOne");
            if (Unit1LVL >= 7 && Unit1LVL < 14) anim.Play("EyeWalkTwo");
            if (Unit1LVL >= 14) anim.Play("EyeWalkThree");
            Health = 22 + (Unit1LVL - 1) * 20;
            TotHealth = 22 + (Unit1LVL - 1) * 20;
            MinAtt = 1 + (Unit1LVL - 1) * 3;
            MaxAtt = 2 + (Unit1LVL - 1) * 3;
            SpeAtt = 0.5F;
            SkillP = 10;
            OLevel = Unit1LVL;
            var pos = transform.position;
            // Only this type has its height forced here.
            pos.y = 2.3F;
            transform.position = pos;
        }

        // Fixed stats that ignore saved levels and deal zero damage. In FixedUpdate this type
        // shares type 1's animations, which are chosen by Unit1LVL.
        if (Num == 99)
        {
            anim.Play("EyeWalkOne");
            Health = 10;
            TotHealth = 10;
            MinAtt = 0;
            MaxAtt = 0;
            SpeAtt = 0.5F;
            SkillP = 10;
            OLevel = 1;
        }

        if (Num == 2)
        {
            if (Unit2LVL < 7) anim.Play("DragonWalkOne");
            if (Unit2LVL >= 7 && Unit2LVL < 14) anim.Play("DragonWalkTwo");
            if (Unit2LVL >= 14) anim.Play("DragonWalkThree");
            Health = 60 + (Unit2LVL - 1) * 30;
            TotHealth = 60 + (Unit2LVL - 1) * 30;
            MinAtt = 5 + (Unit2LVL - 1) * 6;
            MaxAtt = 7 + (Unit2LVL - 1) * 6;
            SpeAtt = 0.5F;
            SkillP = 25;
            OLevel = Unit2LVL;
        }

        if (Num == 3)
        {
            if (Unit3LVL < 7) anim.Play("ClawWalkOne");
            if (Unit3LVL >= 7 && Unit3LVL < 14) anim.Play("ClawWalkTwo");
            if (Unit3LVL >= 14) anim.Play("ClawWalkThree");
            Health = 450 + (Unit3LVL - 1) * 25;
            TotHealth = 450 + (Unit3LVL - 1) * 25;
            MinAtt = 65 + (Unit3LVL - 1) * 12;
            MaxAtt = 70 + (Unit3LVL - 1) * 12;
            SpeAtt = 1;
            SkillP = 50;
            OLevel = Unit3LVL;
        }

        if (Num == 4)
        {
            if (Unit4LVL < 7) anim.Play("BowWalkOne");
            if (Unit4LVL >= 7 && Unit4LVL < 14) anim.Play("BowWalkTwo");
            if (Unit4LVL >= 14) anim.Play("BowWalkThree");
            Health = 720 + (Unit4LVL - 1) * 25;
            TotHealth = 720 + (Unit4LVL - 1) * 25;
            MinAtt = 185 + (Unit4LVL - 1) * 16;
            MaxAtt = 195 + (Unit4LVL - 1) * 16;
            SpeAtt = 1;
            SkillP = 100;
            OLevel = Unit4LVL;
        }

        if (Num == 5)
        {
            if (Unit5LVL < 7) anim.Play("ClubWalkOne");
            if (Unit5LVL >= 7 && Unit5LVL < 14) anim.Play("ClubWalkTwo");
            if (Unit5LVL >= 14) anim.Play("ClubWalkThree");
            Health = 970 + (Unit5LVL - 1) * 25;
            TotHealth = 970 + (Unit5LVL - 1) * 25;
            MinAtt = 350 + (Unit5LVL - 1) * 20;
            MaxAtt = 360 + (Unit5LVL - 1) * 20;
            SpeAtt = 1;
            SkillP = 200;
            OLevel = Unit5LVL;
        }

        if (Num == 6)
        {
            if (Unit6LVL < 7) anim.Play("SpearWalkOne");
            if (Unit6LVL >= 7 && Unit6LVL < 14) anim.Play("SpearWalkTwo");
            if (Unit6LVL >= 14) anim.Play("SpearWalkThree");
            Health = 1220 + (Unit6LVL - 1) * 40;
            TotHealth = 1220 + (Unit6LVL - 1) * 40;
            MinAtt = 550 + (Unit6LVL - 1) * 24;
            MaxAtt = 560 + (Unit6LVL - 1) * 24;
            SpeAtt = 1;
            SkillP = 400;
            OLevel = Unit6LVL;
        }

        if (Num == 7)
        {
            if (Unit7LVL < 7) anim.Play("SwordWalkOne");
            if (Unit7LVL >= 7 && Unit7LVL < 14) anim.Play("SwordWalkTwo");
            if (Unit7LVL >= 14) anim.Play("SwordWalkThree");
            Health = 1620 + (Unit7LVL - 1) * 45;
            TotHealth = 1620 + (Unit7LVL - 1) * 45;
            MinAtt = 790 + (Unit7LVL - 1) * 28;
            MaxAtt = 800 + (Unit7LVL - 1) * 28;
            SpeAtt = 0.5F;
            SkillP = 800;
            OLevel = Unit7LVL;
        }

        if (Num == 8)
        {
            if (Unit8LVL < 7) anim.Play("SpiderWalkOne");
            if (Unit8LVL >= 7 && Unit8LVL < 14) anim.Play("SpiderWalkTwo");
            if (Unit8LVL >= 14) anim.Play("SpiderWalkThree");
            Health = 2100 + (Unit8LVL - 1) * 50;
            TotHealth = 2100 + (Unit8LVL - 1) * 50;
            MinAtt = 1070 + (Unit8LVL - 1) * 32;
            MaxAtt = 1080 + (Unit8LVL - 1) * 32;
            SpeAtt = 0.5F;
            SkillP = 1600;
            OLevel = Unit8LVL;
        }

        Stopped = false;
        Died = false;
    }

    public virtual void FixedUpdate()
    {
        if (debug)
        {
            Debug.Log("Level: " + OLevel);
            Debug.Log("Oni: " + Dist);
            Debug.Log("TotHealth: " + TotHealth);
            Debug.Log("MinAtt: " + MinAtt);
            Debug.Log("MaxAtt: " + MaxAtt);
            Debug.Log("SpeAtt: " + SpeAtt);
            Debug.Log("SkillP: " + SkillP);
        }

        // Health as a truncated whole-number percentage, e.g. 31 of 62 gives 50.
        CurHealth = (int)(Health / TotHealth * 100);
        // The bar's right end stays at x = 7, and the left end moves 0.14 per percent. At 100 it
        // spans -7 to 7, and at 50 it spans 0 to 7.
        HBar.SetPosition(0, new Vector3(7 - 0.14F * CurHealth, -21, 0));
        HBar.SetPosition(1, new Vector3(7, -21, 0));
        // Below 33 the bar is red, from 33 to 66 it is yellow, and above 66 it is green.
        if (CurHealth < 33) HBar.material = Red;
        if (CurHealth <= 66 && CurHealth >= 33) HBar.material = Yel;
        if (CurHealth > 66) HBar.material = Gre;
        Closest = FindClosestEnemy();
        if (Closest)
        {
            Enem = Closest.GetComponent<Ninja>();
            // Vector3 converts implicitly to Vector2, dropping z. Engagement range is therefore
            // measured in the x-y plane, while FindClosestEnemy ranks targets in full 3D.
            Dist = Vector2.Distance(transform.position, Closest.transform.position);
        }

        if (transform.position.x > 140 || transform.position.x < -140) Destroy(gameObject, 0);
        // Keeps the unit on a fixed depth lane every step.
        if (transform.position.z != -9 + LOffset)
        {
            var pos = transform.position;
            pos.z = -9 + LOffset;
            transform.position = pos;
        }

        // Any rightward drift, for instance from a collision push, is countered with a leftward
        // force.
        if (GetComponent<Rigidbody>().velocity.x > 0) GetComponent<Rigidbody>().AddForce(Vector3.left * 30);
        CheckHealth();
        if (!Variables.Done)
        {
            // Within 13 units the body turns kinematic so physics stops moving it. Dist equal to
            // 0, its starting value before any Ninja has been found, matches neither branch, so
            // the unit neither attacks nor walks.
            if (Dist <= 13 && Dist != 0)
            {
                GetComponent<Rigidbody>().isKinematic = true;
                if (!Playing)
                {
                    Playing = true;
                    SPlaying = false;
                    if (Num == 1 || Num == 99)
                    {
                        if (Unit1LVL < 7) anim.Play("EyeAttOne");
                        if (Unit1LVL >= 7 && Unit1LVL < 14) anim.Play("EyeAttTwo");
                        if (Unit1LVL >= 14) anim.Play("EyeAttThree");
                    }

                    if (Num == 2)
                    {
                        if (Unit2LVL < 7) anim.Play("DragonAttOne");
                        if (Unit2LVL >= 7 && Unit2LVL < 14) anim.Play("DragonAttTwo");
                        if (Unit2LVL >= 14) anim.Play("DragonAttThree");
                    }

                    if (Num == 3)
                    {
                        if (Unit3LVL < 7) anim.Play("ClawAttOne");
                        if (Unit3LVL >= 7 && Unit3LVL < 14) anim.Play("ClawAttTwo");
                        if (Unit3LVL >= 14) anim.Play("ClawAttThree");
                    }

                    if (Num == 4)
                    {
                        if (Unit4LVL < 7) anim.Play("BowAttOne");
                        if (Unit4LVL >= 7 && Unit4LVL < 14) anim.Play("BowAttTwo");
                        if (Unit4LVL >= 14) anim.Play("BowAttThree");
                    }

                    if (Num == 5)
                    {
                        if (Unit5LVL < 7) anim.Play("ClubAttOne");
                        if (Unit5LVL >= 7 && Unit5LVL < 14) anim.Play("ClubAttTwo");
                        if (Unit5LVL >= 14) anim.Play("ClubAttThree");
                    }

                    if (Num == 6)
                    {
                        if (Unit6LVL < 7) anim.Play("SpearAttOne");
                        if (Unit6LVL >= 7 && Unit6LVL < 14) anim.Play("SpearAttTwo");
                        if (Unit6LVL >= 14) anim.Play("SpearAttThree");
                    }

                    if (Num == 7)
                    {
                        if (Unit7LVL < 7) anim.Play("SwordAttOne");
                        if (Unit7LVL >= 7 && Unit7LVL < 14) anim.Play("SwordAttTwo");
                        if (Unit7LVL >= 14) anim.Play("SwordAttThree");
                    }

                    if (Num == 8)
                    {
                        if (Unit8LVL < 7) anim.Play("SpiderAttOne");
                        if (Unit8LVL >= 7 && Unit8LVL < 14) anim.Play("SpiderAttTwo");
                        if (Unit8LVL >= 14) anim.Play("SpiderAttThree");
                    }
                }
            }

            // Out of range the walk animation is restarted once and the unit steps left by Speed
            // per second.
            if (Dist > 13)
            {
                if (!SPlaying)
                {
                    SPlaying = true;
                    Playing = false;
                    if (Num == 1 || Num == 99)
                    {
                        if (Unit1LVL < 7) anim.Play("EyeWalkOne");
                        if (Unit1LVL >= 7 && Unit1LVL < 14) anim.Play("EyeWalkTwo");
                        if (Unit1LVL >= 14) anim.Play("EyeWalkThree");
                    }

                    if (Num == 2)
                    {
                        if (Unit2LVL < 7) anim.Play("DragonWalkOne");
                        if (Unit2LVL >= 7 && Unit2LVL < 14) anim.Play("DragonWalkTwo");
                        if (Unit2LVL >= 14) anim.Play("DragonWalkThree");
                    }

                    if (Num == 3)
                    {
                        if (Unit3LVL < 7) anim.Play("ClawWalkOne");
                        if (Unit3LVL >= 7 && Unit3LVL < 14) anim.Play("ClawWalkTwo");
                        if (Unit3LVL >= 14) anim.Play("ClawWalkThree");
                    }

                    if (Num == 4)
                    {
                        if (Unit4LVL < 7) anim.Play("BowWalkOne");
                        if (Unit4LVL >= 7 && Unit4LVL < 14) anim.Play("BowWalkTwo");
                        if (Unit4LVL >= 14) anim.Play("BowWalkThree");
                    }

                    if (Num == 5)
                    {
                        if (Unit5LVL < 7) anim.Play("ClubWalkOne");
                        if (Unit5LVL >= 7 && Unit5LVL < 14) anim.Play("ClubWalkTwo");
                        if (Unit5LVL >= 14) anim.Play("ClubWalkThree");
                    }

                    if (Num == 6)
                    {
                        if (Unit6LVL < 7) anim.Play("SpearWalkOne");
                        if (Unit6LVL >= 7 && Unit6LVL < 14) anim.Play("SpearWalkTwo");
                        if (Unit6LVL >= 14) anim.Play("SpearWalkThree");
                    }

                    if (Num == 7)
                    {
                        if (Unit7LVL < 7) anim.Play("SwordWalkOne");
                        if (Unit7LVL >= 7 && Unit7LVL < 14) anim.Play("SwordWalkTwo");
                        if (Unit7LVL >= 14) anim.Play("SwordWalkThree");
                    }

                    if (Num == 8)
                    {
                        if (Unit8LVL < 7) anim.Play("SpiderWalkOne");
                        if (Unit8LVL >= 7 && Unit8LVL < 14) anim.Play("SpiderWalkTwo");
                        if (Unit8LVL >= 14) anim.Play("SpiderWalkThree");
                    }
                }

                GetComponent<Rigidbody>().position =
                    GetComponent<Rigidbody>().position + Vector3.left * Speed * Time.deltaTime;
                Attacking = false;
            }
        }

        // Each block fires when the animator shows a particular frame of that type's attack
        // animation at any of the three level tiers. The attack is therefore tied to the animation
        // timing, not to a timer.
        if (Tex.sprite.name == "EyeAttackLevelOne6" || Tex.sprite.name == "EyeAttackLevelTwo6" ||
            Tex.sprite.name == "EyeAttackLevelThree6")
            if (!Swipe)
            {
                Swipe = true;
                Attack();
                StartCoroutine("Reset");
            }

        if (Tex.sprite.name == "DragonAttackLevelOne6" || Tex.sprite.name == "DragonAttackLevelTwo6" ||
            Tex.sprite.name == "DragonAttackLevelThree6")
            if (!Swipe)
            {
                Swipe = true;
                Attack();
                // This type also spawns a DBull object at height 5 on the z = 0 plane.
                Instantiate(DBull,
                    new Vector3(transform.position.x, 5, 0),
                    Quaternion.Euler(90, 0, 0));
                StartCoroutine("Reset");
            }

        if (Tex.sprite.name == "ClawAttackLevelOne5" || Tex.sprite.name == "ClawAttackLevelTwo5" ||
            Tex.sprite.name == "ClawAttackLevelThree5")
            if (!Swipe)
            {
                Swipe = true;
                Attack();
                StartCoroutine("Reset");
            }

        if (Tex.sprite.name == "BowAttackLevelOne6" || Tex.sprite.name == "BowAttackLevelTwo6" ||
            Tex.sprite.name == "BowAttackLevelThree6")
            if (!Swipe)
            {
                Swipe = true;
                Attack();
                // This type also spawns an arrow 7 units to the right, at z = -2.
                Instantiate(OArr,
                    new Vector3(transform.position.x + 7, 5, -2),
                    Quaternion.Euler(90, 0, 0));
                StartCoroutine("Reset");
            }

        if (Tex.sprite.name == "ClubAttackLevelOne5" || Tex.sprite.name == "ClubAttackLevelTwo5" ||
            Tex.sprite.name == "ClubAttackLevelThree5")
            if (!Swipe)
            {
                Swipe = true;
                Attack();
                StartCoroutine("Reset");
            }

        if (Tex.sprite.name == "SpearAttackLevelOne5" || Tex.sprite.name == "SpearAttackLevelTwo5" ||
            Tex.sprite.name == "SpearAttackLevelThree5")
            if (!Swipe)
            {
                Swipe = true;
                Attack();
                StartCoroutine("Reset");
            }

        if (Tex.sprite.name == "SwordAttackLevelOne5" || Tex.sprite.name == "SwordAttackLevelTwo5" ||
            Tex.sprite.name == "SwordAttackLevelThree5")
            if (!Swipe)
            {
                Swipe = true;
                Attack();
                StartCoroutine("Reset");
            }

        if (Tex.sprite.name == "SpiderAttackLevelOne4" || Tex.sprite.name == "SpiderAttackLevelTwo4" ||
            Tex.sprite.name == "SpiderAttackLevelThree4")
            if (!Swipe)
            {
                Swipe = true;
                Attack();
                StartCoroutine("Reset");
            }
    }

    /// <summary>
    /// Handles incoming damage and lets friendly objects pass through.
    /// </summary>
    public virtual void OnCollisionEnter(Collision Col)
    {
        if (Col.gameObject.name == "NinjaBullet")
        {
            // Damage is read from NinBullet's static Dam, not from the colliding object itself.
            SubHealth(NinBullet.Dam);
            Destroy(Col.gameObject, 0);
        }

        // OniBullet sets its own tag to "Oni" each step, so the "Oni" check also covers this
        // side's bullets.
        if (Col.gameObject.tag == "Oni" || Col.gameObject.tag == "BadCastle" || Col.gameObject.tag == "OniBullet")
            Physics.IgnoreCollision(GetComponent<Collider>(), Col.collider);
    }

    /// <summary>
    /// Spawns a bullet at this unit's x, at height 2.1 and z -4.
    /// </summary>
    public virtual void Attack()
    {
        GameObject Bullet = Instantiate(Bull,
            new Vector3(transform.position.x, 2.1F, -4),
            Quaternion.Euler(90, 0, 0));
        OniBullet.Dir = 2;
        // The int Range excludes its upper bound, hence the +1, so damage falls in MinAtt..MaxAtt
        // inclusive. Dam is static, so every live OniBullet reads the value written by the most
        // recent Attack from any Oni.
        OniBullet.Dam = UnityEngine.Random.Range(MinAtt, MaxAtt + 1);
        // Renamed from the instantiated clone's default name to "OniBullet".
        Bullet.name = "OniBullet";
    }

    /// <summary>
    /// Reduces health, clamping at 0 so the bar percentage never goes negative.
    /// </summary>
    public virtual void SubHealth(float Amo)
    {
        Health -= Amo;
        if (Health < 0) Health = 0;
    }

    public virtual void CheckHealth()
    {
        // Any health below 1 counts as dead, including fractional values left by float damage.
        if (Health < 1 && gameObject && !Died)
        {
            Died = true;
            Instantiate(Coin,
                new Vector3(transform.position.x + 2, 6, transform.position.z + 6),
                Quaternion.Euler(90, 0, 0));
            // The reward scales with type and level. For example, a type 2 unit at level 3 adds
            // 25·3 = 75 to both score and skill.
            CastleGen.Score = (int)(CastleGen.Score + SkillP * OLevel);
            CastleGen.Skill = (int)(CastleGen.Skill + SkillP * OLevel);
            PlayerPrefs.SetInt("TotalKills", PlayerPrefs.GetInt("TotalKills") + 1);
            // The delayed destroy leaves the body in place briefly, so Died must block repeat
            // payouts on the following steps.
            Destroy(gameObject, 0.5F);
            if (!Variables.Tutorial)
            {
                GPG.AchievementCzar();
                GPG.AchievementKing();
                GPG.AchievementDictator();
                GPG.AchievementSulton();
                GPG.AchievementMonarch();
                GPG.AchievementSoverign();
            }
        }
    }

    /// <summary>
    /// Performs a linear scan over every object tagged "Ninja" and returns the one nearest in 3D,
    /// or null if there are none. It compares squared lengths, which ranks the same as true
    /// distances and skips the square root.
    /// </summary>
    public virtual GameObject FindClosestEnemy()
    {
        GameObject[] Gos = GameObject.FindGameObjectsWithTag("Ninja");
        GameObject Closest = null;
        float Distance = float.PositiveInfinity;
        var Position = transform.position;
        foreach (var Go in Gos)
        {
            var Diff = Go.transform.position - Position;
            var Curdistance = Diff.sqrMagnitude;
            if (Curdistance < Distance)
            {
                Closest = Go;
                Distance = Curdistance;
            }
        }

        return Closest;
    }

    /// <summary>
    /// Started by name from each attack-frame branch; it re-arms Swipe after 0.2 s.
    /// </summary>
    public virtual IEnumerator Reset()
    {
        yield return new WaitForSeconds(0.2F);
        Swipe = false;
    }

    public virtual void Main()
    {
        // Looks up the scene objects by name and caches them in fields.
        Castles = GameObject.Find("CastleGenerator").GetComponent<CastleGen>();
        Pink = GameObject.Find("PinkCastle");
        Blue = GameObject.Find("BlueCastle");
    }
}
