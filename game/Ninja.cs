/*
 * Drives one player-side unit in a lane battle: Start reads the saved level for the unit type
 * chosen by Num from PlayerPrefs and derives health, damage range, speed and the walk animation,
 * then FixedUpdate runs every physics step. Each step it redraws the health bar, finds the nearest
 * object tagged Oni, and either walks right or stands and plays the attack animation, depending on
 * that distance. Damage is dealt when the animator reaches a specific hit sprite, which calls
 * Attack to spawn a bullet and is latched by Swipe until the Reset coroutine clears it. Incoming
 * OniBullet collisions lower Health through SubHealth, and CheckHealth destroys the unit once
 * Health falls below 1.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class Ninja : MonoBehaviour
{
    /// <summary>
    /// Unit type selector, 1 through 8; Start and FixedUpdate branch on it for stats, animation
    /// names, and which sound and projectile go with the hit frame. Any other value leaves every
    /// stat at its default.
    /// </summary>
    public int Num;
    /// <summary>
    /// Sprite renderer whose current sprite name is polled in FixedUpdate to detect the animation
    /// frame where a hit lands.
    /// </summary>
    public SpriteRenderer Tex;
    public Animator anim;
    /// <summary>
    /// Health bar line; FixedUpdate moves its second point and swaps its material between Gre, Yel
    /// and Red.
    /// </summary>
    public LineRenderer HBar;
    public Material Gre;
    public Material Yel;
    public Material Red;
    public ParticleSystem Part;
    public GameObject Bull;
    public GameObject NSBull;
    public GameObject NABull;
    public AudioClip[] Sword;
    public AudioClip[] Nun;
    public AudioClip[] Star;
    public AudioClip[] Long;
    public AudioClip[] Wood;
    public AudioClip[] Chain;
    public AudioClip[] Sai;
    public AudioClip[] Hand;
    /// <summary>
    /// When set in the Inspector, FixedUpdate logs distance, velocity and the derived stats every
    /// physics step.
    /// </summary>
    public bool debug;
    private GameObject Closest;
    private Oni Enem;
    /// <summary>
    /// Distance in the x–y plane to the nearest Oni; it starts at 0, and the attack branch requires
    /// it to be non-zero, so a unit that has not yet found an enemy never enters attack.
    /// </summary>
    private float Dist;
    [NonSerialized]
    public static Oni colteam;
    /// <summary>
    /// Current health as a float, so fractional damage accumulates; TotHealth holds the starting
    /// value, which the bar treats as 100 percent.
    /// </summary>
    public float Health;
    private CastleGen Castles;
    private int Sound;
    private GameObject Pink;
    private GameObject Blue;
    private int MinAtt;
    private int MaxAtt;
    private float SpeAtt;
    private float Speed;
    private bool Stopped;
    private bool Attacking;
    /// <summary>
    /// Playing and SPlaying are exclusive latches, because setting one clears the other: Playing
    /// marks that the attack clip was started and SPlaying that the walk clip was started, so
    /// anim.Play runs once per switch instead of restarting the clip every step.
    /// </summary>
    private bool Playing;
    private bool SPlaying;
    /// <summary>
    /// Set on the first step the hit sprite is shown and cleared 0.2 seconds later by Reset, so one
    /// swing fires one Attack even if the sprite stays up for several physics steps.
    /// </summary>
    private bool Swipe;
    /// <summary>
    /// Guards CheckHealth so the death particles spawn only once before Destroy takes effect.
    /// </summary>
    private bool Died;
    private int CurHealth;
    private int TotHealth;
    /// <summary>
    /// Random lane offset chosen in Start; it sets the unit's z and nudges its y, so units spread
    /// out in depth instead of sharing one line.
    /// </summary>
    private float Offset;
    /// <summary>
    /// Saved upgrade levels per unit type; each type reads only its own entry.
    /// </summary>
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
        // PlayerPrefs.GetInt returns 0 for a missing key, so a missing "Sound" key counts as muted
        // in the hit-frame checks.
        Sound = PlayerPrefs.GetInt("Sound");
        // Random.Range with floats includes both ends, so Offset lies in [-1.5, 1]; for example,
        // Offset 1 gives z -8 and y 2.4.
        Offset = UnityEngine.Random.Range(-1.5f, 1);
        transform.position = new Vector3(-47, 2.5f - Offset / 10, -9 + Offset);
        Unit1LVL = PlayerPrefs.GetInt("Unit1Level");
        Unit2LVL = PlayerPrefs.GetInt("Unit2Level");
        Unit3LVL = PlayerPrefs.GetInt("Unit3Level");
        Unit4LVL = PlayerPrefs.GetInt("Unit4Level");
        Unit5LVL = PlayerPrefs.GetInt("Unit5Level");
        Unit6LVL = PlayerPrefs.GetInt("Unit6Level");
        Unit7LVL = PlayerPrefs.GetInt("Unit7Level");
        Unit8LVL = PlayerPrefs.GetInt("Unit8Level");
        // Every type follows the same pattern: a level below 7 plays tier One, 7 to 13 plays tier
        // Two, and 14 and up plays tier Three, while stats grow linearly from level 1. A sword
        // unit at level 1 has 50 health and deals 1–2; at level 10 it has 50 + 9*15 = 185 health
        // and deals 37–38. An unsaved level reads as 0 and yields one step below the level 1
        // values, for example 35 health.
        if (Num == 1)
        {
            if (Unit1LVL < 7) anim.Play("SwordWalkOne");
            if (Unit1LVL >= 7 && Unit1LVL < 14) anim.Play("SwordWalkTwo");
            if (Unit1LVL >= 14) anim.Play("SwordWalkThree");
            // Health and TotHealth get the same value, so a freshly spawned unit's bar shows 100
            // percent.
            Health = 50 + (Unit1LVL - 1) * 15;
            TotHealth = 50 + (Unit1LVL - 1) * 15;
            MinAtt = 1 + (Unit1LVL - 1) * 4;
            MaxAtt = 2 + (Unit1LVL - 1) * 4;
            SpeAtt = 0.5f;
            Speed = 7;
        }
        if (Num == 2)
        {
            if (Unit2LVL < 7) anim.Play("NunchuckWalkOne");
            if (Unit2LVL >= 7 && Unit2LVL < 14) anim.Play("NunchuckWalkTwo");
            if (Unit2LVL >= 14) anim.Play("NunchuckWalkThree");
            Health = 200 + (Unit2LVL - 1) * 20;
            TotHealth = 200 + (Unit2LVL - 1) * 20;
            MinAtt = 20 + (Unit2LVL - 1) * 4;
            MaxAtt = 22 + (Unit2LVL - 1) * 4;
            SpeAtt = 0.5f;
            Speed = 7;
        }
        if (Num == 3)
        {
            if (Unit3LVL < 7) anim.Play("NinjaStarWalkOne");
            if (Unit3LVL >= 7 && Unit3LVL < 14) anim.Play("NinjaStarWalkTwo");
            if (Unit3LVL >= 14) anim.Play("NinjaStarWalkThree");
            Health = 430 + (Unit3LVL - 1) * 25;
            TotHealth = 430 + (Unit3LVL - 1) * 25;
            MinAtt = 45 + (Unit3LVL - 1) * 6;
            MaxAtt = 48 + (Unit3LVL - 1) * 6;
            SpeAtt = 1;
            Speed = 7;
        }
        if (Num == 4)
        {
            if (Unit4LVL < 7) anim.Play("LongBowWalkOne");
            if (Unit4LVL >= 7 && Unit4LVL < 14) anim.Play("LongBowWalkTwo");
            if (Unit4LVL >= 14) anim.Play("LongBowWalkThree");
            Health = 612 + (Unit4LVL - 1) * 30;
            TotHealth = 612 + (Unit4LVL - 1) * 30;
            MinAtt = 158 + (Unit4LVL - 1) * 8;
            MaxAtt = 168 + (Unit4LVL - 1) * 8;
            SpeAtt = 1;
            Speed = 7;
        }
        if (Num == 5)
        {
            if (Unit5LVL < 7) anim.Play("StaffNinjaWalkOne");
            if (Unit5LVL >= 7 && Unit5LVL < 14) anim.Play("StaffNinjaWalkTwo");
            if (Unit5LVL >= 14) anim.Play("StaffNinjaWalkThree");
            Health = 825 + (Unit5LVL - 1) * 35;
            TotHealth = 825 + (Unit5LVL - 1) * 35;
            MinAtt = 300 + (Unit5LVL - 1) * 10;
            MaxAtt = 310 + (Unit5LVL - 1) * 10;
            SpeAtt = 1;
            Speed = 7;
        }
        if (Num == 6)
        {
            if (Unit6LVL < 7) anim.Play("ChainWalkOne");
            if (Unit6LVL >= 7 && Unit6LVL < 14) anim.Play("ChainWalkTwo");
            if (Unit6LVL >= 14) anim.Play("ChainWalkThree");
            Health = 1037 + (Unit6LVL - 1) * 40;
            TotHealth = 1037 + (Unit6LVL - 1) * 40;
            MinAtt = 465 + (Unit6LVL - 1) * 12;
            MaxAtt = 475 + (Unit6LVL - 1) * 12;
            SpeAtt = 1;
            Speed = 7;
        }
        if (Num == 7)
        {
            if (Unit7LVL < 7) anim.Play("SaiWalkOne");
            if (Unit7LVL >= 7 && Unit7LVL < 14) anim.Play("SaiWalkTwo");
            if (Unit7LVL >= 14) anim.Play("SaiWalkThree");
            Health = 1377 + (Unit7LVL - 1) * 45;
            TotHealth = 1377 + (Unit7LVL - 1) * 45;
            MinAtt = 671 + (Unit7LVL - 1) * 14;
            MaxAtt = 680 + (Unit7LVL - 1) * 14;
            SpeAtt = 0.5f;
            Speed = 7;
        }
        if (Num == 8)
        {
            if (Unit8LVL < 7) anim.Play("HandClawWalkOne");
            if (Unit8LVL >= 7 && Unit8LVL < 14) anim.Play("HandClawWalkTwo");
            if (Unit8LVL >= 14) anim.Play("HandClawWalkThree");
            Health = 2600 + (Unit8LVL - 1) * 50;
            TotHealth = 2600 + (Unit8LVL - 1) * 50;
            MinAtt = 1170 + (Unit8LVL - 1) * 16;
            MaxAtt = 1180 + (Unit8LVL - 1) * 16;
            SpeAtt = 0.5f;
            Speed = 7;
        }
        Stopped = false;
        Attacking = false;
        Died = false;
    }

    public virtual void FixedUpdate()
    {
        // Health is a float, so this is float division before truncation: 185 of 185 gives 100,
        // and 60 of 185 gives 32 (32.4 truncated).
        CurHealth = (Int32)((Health / TotHealth) * 100);
        // Maps 0–100 percent onto x from -7 to 7: 100 gives 7, 50 gives 0, and 0 gives -7.
        HBar.SetPosition(1, new Vector3(0.14f * CurHealth - 7, -21, 1));
        // Below 33 is red, 33 to 66 is yellow, and above 66 is green; the three ranges cover every
        // integer, so exactly one material is set.
        if (CurHealth < 33) HBar.material = Red;
        if (CurHealth <= 66 && CurHealth >= 33) HBar.material = Yel;
        if (CurHealth > 66) HBar.material = Gre;
        Closest = FindClosestEnemy();
        // When no Oni exists, Enem and Dist keep the values from the last step that found one.
        if (Closest)
        {
            Enem = Closest.GetComponent<Oni>();
            // Vector2.Distance drops z, so lane offsets between units do not affect attack range,
            // although FindClosestEnemy picks the target with z included.
            Dist = Vector2.Distance(transform.position, Closest.transform.position);
        }
        if (debug)
        {
            Debug.Log("Dist: " + Dist);
            Debug.Log("Velocity: " + GetComponent<Rigidbody>().velocity.x);
            Debug.Log("TotHealth: " + TotHealth);
            Debug.Log("MinAtt: " + MinAtt);
            Debug.Log("MaxAtt: " + MaxAtt);
            Debug.Log("SpeAtt: " + SpeAtt);

        }

        // Units that leave the field beyond x ±140 are removed.
        if (transform.position.x > 140 || transform.position.x < -140) Destroy(gameObject, 0);
        // Collisions can push the unit out of its lane, so z is forced back to the lane chosen in
        // Start on every step.
        if (transform.position.z != -9 + Offset)
        {
            Vector3 pos = transform.position;
            pos.z = -9 + Offset;
            transform.position = pos;
        }
        // Negative x velocity is zeroed so knockback cannot push the unit back toward its spawn;
        // motion to the right comes from the position change in the walk branch, not from
        // velocity.
        if (GetComponent<Rigidbody>().velocity.x < 0)
        {
            Vector3 velocity = GetComponent<Rigidbody>().velocity;
            velocity.x = 0;
            GetComponent<Rigidbody>().velocity = velocity;
        }
        {
            // Runs before movement and attack, so a unit whose health dropped below 1 is scheduled
            // for destruction in the same step.
            CheckHealth();
            // The attack range is under 11 units, and isKinematic stops physics from moving the
            // body while it fights. If the enemy castle's health is 0 or less, or Dist is exactly
            // 11, neither this branch nor the walk branch runs, and the current animation stays in
            // place.
            if (Dist < 11 && Dist != 0 && CastleGen.PinkHealth > 0)
            {
                GetComponent<Rigidbody>().isKinematic = true;
                if (!Playing)
                {
                    Playing = true;
                    SPlaying = false;
                    // The attack clip is chosen by type, using the same level tiers as Start.
                    if (Num == 1)
                    {
                        if (Unit1LVL < 7) anim.Play("SwordAttOne");
                        if (Unit1LVL >= 7 && Unit1LVL < 14) anim.Play("SwordAttTwo");
                        if (Unit1LVL >= 14) anim.Play("SwordAttThree");
                    }
                    if (Num == 2)
                    {
                        if (Unit2LVL < 7) anim.Play("NunchuckAttOne");
                        if (Unit2LVL >= 7 && Unit2LVL < 14) anim.Play("NunchuckAttTwo");
                        if (Unit2LVL >= 14) anim.Play("NunchuckAttThree");
                    }
                    if (Num == 3)
                    {
                        if (Unit3LVL < 7) anim.Play("NinjaStarAttOne");
                        if (Unit3LVL >= 7 && Unit3LVL < 14) anim.Play("NinjaStarAttTwo");
                        if (Unit3LVL >= 14) anim.Play("NinjaStarAttThree");
                    }
                    if (Num == 4)
                    {
                        if (Unit4LVL < 7) anim.Play("LongBowAttOne");
                        if (Unit4LVL >= 7 && Unit4LVL < 14) anim.Play("LongBowAttTwo");
                        if (Unit4LVL >= 14) anim.Play("LongBowAttThree");
                    }
                    if (Num == 5)
                    {
                        if (Unit5LVL < 7) anim.Play("StaffNinjaAttOne");
                        if (Unit5LVL >= 7 && Unit5LVL < 14) anim.Play("StaffNinjaAttTwo");
                        if (Unit5LVL >= 14) anim.Play("StaffNinjaAttThree");
                    }
                    if (Num == 6)
                    {
                        if (Unit6LVL < 7) anim.Play("ChainAttOne");
                        if (Unit6LVL >= 7 && Unit6LVL < 14) anim.Play("ChainAttTwo");
                        if (Unit6LVL >= 14) anim.Play("ChainAttThree");
                    }
                    if (Num == 7)
                    {
                        if (Unit7LVL < 7) anim.Play("SaiAttOne");
                        if (Unit7LVL >= 7 && Unit7LVL < 14) anim.Play("SaiAttTwo");
                        if (Unit7LVL >= 14) anim.Play("SaiAttThree");
                    }
                    if (Num == 8)
                    {
                        if (Unit8LVL < 7) anim.Play("HandClawAttOne");
                        if (Unit8LVL >= 7 && Unit8LVL < 14) anim.Play("HandClawAttTwo");
                        if (Unit8LVL >= 14) anim.Play("HandClawAttThree");
                    }
                }
            }
            
            // Beyond 11 units the unit walks right at Speed units per second; inside FixedUpdate,
            // Time.deltaTime is the fixed step, so with the default 0.02 step it moves 7 * 0.02 =
            // 0.14 per step.
            if (Dist > 11 && CastleGen.PinkHealth > 0)
            {
                if (!SPlaying)
                {
                    SPlaying = true;
                    Playing = false;
                    // The walk clip is picked the same way as in Start; SPlaying keeps it from
                    // restarting every step.
                    if (Num == 1)
                    {
                        if (Unit1LVL < 7) anim.Play("SwordWalkOne");
                        if (Unit1LVL >= 7 && Unit1LVL < 14) anim.Play("SwordWalkTwo");
                        if (Unit1LVL >= 14) anim.Play("SwordWalkThree");
                    }
                    if (Num == 2)
                    {
                        if (Unit2LVL < 7) anim.Play("NunchuckWalkOne");
                        if (Unit2LVL >= 7 && Unit2LVL < 14) anim.Play("NunchuckWalkTwo");
                        if (Unit2LVL >= 14) anim.Play("NunchuckWalkThree");
                    }
                    if (Num == 3)
                    {
                        if (Unit3LVL < 7) anim.Play("NinjaStarWalkOne");
                        if (Unit3LVL >= 7 && Unit3LVL < 14) anim.Play("NinjaStarWalkTwo");
                        if (Unit3LVL >= 14) anim.Play("NinjaStarWalkThree");
                    }
                    if (Num == 4)
                    {
                        if (Unit4LVL < 7) anim.Play("LongBowWalkOne");
                        if (Unit4LVL >= 7 && Unit4LVL < 14) anim.Play("LongBowWalkTwo");
                        if (Unit4LVL >= 14) anim.Play("LongBowWalkThree");
                    }
                    if (Num == 5)
                    {
                        if (Unit5LVL < 7) anim.Play("StaffNinjaWalkOne");
                        if (Unit5LVL >= 7 && Unit5LVL < 14) anim.Play("StaffNinjaWalkTwo");
                        if (Unit5LVL >= 14) anim.Play("StaffNinjaWalkThree");
                    }
                    if (Num == 6)
                    {
                        if (Unit6LVL < 7) anim.Play("ChainWalkOne");
                        if (Unit6LVL >= 7 && Unit6LVL < 14) anim.Play("ChainWalkTwo");
                        if (Unit6LVL >= 14) anim.Play("ChainWalkThree");
                    }
                    if (Num == 7)
                    {
                        if (Unit7LVL < 7) anim.Play("SaiWalkOne");
                        if (Unit7LVL >= 7 && Unit7LVL < 14) anim.Play("SaiWalkTwo");
                        if (Unit7LVL >= 14) anim.Play("SaiWalkThree");
                    }
                    if (Num == 8)
                    {
                        if (Unit8LVL < 7) anim.Play("HandClawWalkOne");
                        if (Unit8LVL >= 7 && Unit8LVL < 14) anim.Play("HandClawWalkTwo");
                        if (Unit8LVL >= 14) anim.Play("HandClawWalkThree");
                    }
                }
                // Moves the body directly by a fixed distance rather than applying force, so
                // collisions do not change the walking speed.
                GetComponent<Rigidbody>().position = GetComponent<Rigidbody>().position + Vector3.right * Speed * Time.deltaTime;
                Attacking = false;
            }
            
            // The hit frame: when the animator shows this sprite, the sword sound plays unless
            // Sound is 0, Attack spawns the damaging bullet, and Reset re-arms Swipe after 0.2
            // seconds. The other types below follow the same pattern with their own frame and clip
            // array, and some add an extra projectile.
            if (Tex.sprite.name == "SwordLevelOneAtt3" || Tex.sprite.name == "SwordLevelTwoAtt3" || Tex.sprite.name == "SwordLevelThreeAtt3")
                if (!Swipe)
                {
                    Swipe = true;
                    if (Sound != 0)
                    {
                        // Integer Random.Range excludes the upper bound, so any index from 0 to
                        // Length-1 can be picked; the clip plays at the main camera's position
                        // rather than the unit's.
                        AudioSource.PlayClipAtPoint(Sword[UnityEngine.Random.Range(0, Sword.Length)], Camera.main.transform.position);
                    }
                    Attack();
                    StartCoroutine("Reset");
                }
            if (Tex.sprite.name == "NunchuckAttackLevelOne1" || Tex.sprite.name == "NunchuckAttackLevelTwo1" || Tex.sprite.name == "NunchuckAttackLevelThree1")
                if (!Swipe)
                {
                    Swipe = true;
                    if (Sound != 0)
                    {
                        AudioSource.PlayClipAtPoint(Nun[UnityEngine.Random.Range(0, Nun.Length)], Camera.main.transform.position);
                    }
                    Attack();
                    StartCoroutine("Reset");
                }
            // Sprite names are matched exactly, so renaming a sprite asset stops that type from
            // dealing damage.
            if (Tex.sprite.name == "NinjaStarLevelOneAtt5" || Tex.sprite.name == "NinjaStarLevelTwoAtt5" || Tex.sprite.name == "NinjaStarLevelThreeAtt5")
                if (!Swipe)
                {
                    Swipe = true;
                    if (Sound != 0)
                    {
                        AudioSource.PlayClipAtPoint(Star[UnityEngine.Random.Range(0, Star.Length)], Camera.main.transform.position);
                    }
                    Attack();
                    // Besides the damage bullet from Attack, this type spawns NSBull 6 units ahead
                    // on x and 5 along z, at height 3.
                    Instantiate(NSBull, new Vector3(transform.position.x + 6, 3, transform.position.z + 5), Quaternion.Euler(90, 0, 0));
                    StartCoroutine("Reset");
                }
            if (Tex.sprite.name == "LongBowLevelOneAtt5" || Tex.sprite.name == "LongBowLevelTwoAtt5" || Tex.sprite.name == "LongBowLevelThreeAtt5")
                if (!Swipe)
                {
                    Swipe = true;
                    if (Sound != 0)
                    {
                        AudioSource.PlayClipAtPoint(Long[UnityEngine.Random.Range(0, Long.Length)], Camera.main.transform.position);
                    }
                    Attack();
                    // This type spawns NABull only 3 units ahead on x, 5 along z, at height 3.
                    Instantiate(NABull, new Vector3(transform.position.x + 3, 3, transform.position.z + 5), Quaternion.Euler(90, 0, 0));
                    StartCoroutine("Reset");
                }
            if (Tex.sprite.name == "StaffNinjaLevelOneAtt2" || Tex.sprite.name == "StaffNinjaLevelTwoAtt2" || Tex.sprite.name == "StaffNinjaLevelThreeAtt2")
                if (!Swipe)
                {
                    Swipe = true;
                    if (Sound != 0)
                    {
                        AudioSource.PlayClipAtPoint(Wood[UnityEngine.Random.Range(0, Wood.Length)], Camera.main.transform.position);
                    }
                    Attack();
                    StartCoroutine("Reset");
                }
            if (Tex.sprite.name == "ChainAttackLevelOne1" || Tex.sprite.name == "ChainAttackLevelTwo1" || Tex.sprite.name == "ChainAttackLevelThree1")
                if (!Swipe)
                {
                    Swipe = true;
                    if (Sound != 0)
                    {
                        AudioSource.PlayClipAtPoint(Chain[UnityEngine.Random.Range(0, Chain.Length)], Camera.main.transform.position);
                    }
                    Attack();
                    StartCoroutine("Reset");
                }
            // These sprite names are spelled "Sia" and must match the assets exactly as written.
            if (Tex.sprite.name == "SiaAttackLevelOne1" || Tex.sprite.name == "SiaAttackLevelTwo1" || Tex.sprite.name == "SiaAttackLevelThree1")
                if (!Swipe)
                {
                    Swipe = true;
                    if (Sound != 0)
                    {
                        AudioSource.PlayClipAtPoint(Sai[UnityEngine.Random.Range(0, Sai.Length)], Camera.main.transform.position);
                    }
                    Attack();
                    StartCoroutine("Reset");
                }
            if (Tex.sprite.name == "HandClawAttackLevelOne2" || Tex.sprite.name == "HandClawAttackLevelTwo2" || Tex.sprite.name == "HandClawAttackLevelThree2")
                if (!Swipe)
                {
                    Swipe = true;
                    if (Sound != 0)
                    {
                        AudioSource.PlayClipAtPoint(Hand[UnityEngine.Random.Range(0, Hand.Length)], Camera.main.transform.position);
                    }
                    Attack();
                    StartCoroutine("Reset");
                }
        }
    }

    public virtual void OnCollisionEnter(Collision Col)
    {
        // Enemy bullets are recognised by object name; damage comes from the static OniBullet.Dam,
        // one value shared by all such bullets, and the bullet is destroyed on contact.
        if (Col.gameObject.name == "OniBullet")
        {
            SubHealth(OniBullet.Dam);
            Destroy(Col.gameObject, 0);
        }
        // Physics.IgnoreCollision makes later contacts between these pairs pass through; the first
        // contact has already happened by the time this runs.
        if (Col.gameObject.tag == "Ninja" || Col.gameObject.name == "BlueCastle" || Col.gameObject.name == "StoneWall" || Col.gameObject.name == "NinjaBullet") Physics.IgnoreCollision(GetComponent<Collider>(), Col.collider);
    }
    
    public virtual void Attack()
    {
        // The damaging bullet spawns 6 units ahead at a fixed y of 2 and z of -4, regardless of
        // the unit's lane.
        GameObject bullet = Instantiate(Bull, new Vector3(transform.position.x + 6, 2, -4), Quaternion.Euler(90, 0, 0));
        // Dir and Dam are static on NinBullet, so they apply to the class as a whole rather than
        // only to the bullet just created.
        NinBullet.Dir = 1;
        // Integer Random.Range excludes the max, so the +1 makes MaxAtt reachable: a level 1 sword
        // rolls 1 or 2.
        NinBullet.Dam = UnityEngine.Random.Range(MinAtt, MaxAtt + 1);
        // OnCollisionEnter checks for the name "NinjaBullet" to ignore collisions with these
        // bullets.
        bullet.name = "NinjaBullet";
    }

    public virtual void SubHealth(float Amo)
    {
        // Health is clamped at 0 so the bar never goes negative; 20 health taking 35 damage ends
        // at 0.
        Health -= Amo;
        if (Health < 0) Health = 0;
    }

    public virtual void CheckHealth()
    {
        // The check is below 1 rather than at 0, so a leftover fraction such as 0.4 still counts
        // as dead.
        if (Health < 1 && !Died)
        {
            Died = true;
            // Death particles spawn 6 units ahead on x and 6 along z, at height 2.
            Instantiate(Part, new Vector3(transform.position.x + 6, 2, transform.position.z + 6), Quaternion.Euler(90, 0, 0));
            Destroy(gameObject, 0);
        }
    }

    public virtual GameObject FindClosestEnemy()
    {
        // Scans every object tagged Oni on each call and compares squared distances, which gives
        // the same ordering without square roots; returns null when none exist.
        GameObject[] enemies = GameObject.FindGameObjectsWithTag("Oni");
        GameObject closest = null;
        float distance = Mathf.Infinity;
        Vector3 position = transform.position;
        foreach (GameObject enemy in enemies)
        {
            Vector3 diff = enemy.transform.position - position;
            float curDistance = diff.sqrMagnitude;
            if (curDistance < distance)
            {
                closest = enemy;
                distance = curDistance;
            }
        }
        return closest;
    }
    
    /// <summary>
    /// Started by name from each hit-frame branch; several runs can overlap, and each sets Swipe to
    /// false when its 0.2 second wait ends.
    /// </summary>
    public virtual System.Collections.IEnumerator Reset()
    {
        yield return new WaitForSeconds(0.2f);
        Swipe = false;
    }

    public virtual void Main()
    {
        // Looks up scene objects by exact name; GameObject.Find returns null when no object has
        // that name, so a missing "CastleGenerator" makes the GetComponent call throw.
        Castles = GameObject.Find("CastleGenerator").GetComponent<CastleGen>();
        Pink = GameObject.Find("PinkCastle");
        Blue = GameObject.Find("BlueCastle");
    }
    
}
