/*
 * Drives the player character. Each frame it moves along the current direction vector and mirrors
 * speed and equipment into the Animator; outside the Survival scene it also writes the saved
 * durability and score counters into UI texts. Its mediator calls init once, then feeds speed,
 * direction and equipment through the public setters. Trigger contacts decide the combat outcome
 * from isArmed, gotShield, normalState and speed compared with standardSpeed and maxSpeed, and
 * they update the SaveData counters. Timed coroutines clear the attack and block flags, drop
 * used-up equipment, destroy defeated enemies and freeze the game on death.
 */
using System.Collections;
using System;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.dispatcher.eventdispatcher.api;
using UnityEngine.SceneManagement;
using UnityEngine.UI;


public class PlayerView : View
{

    public float speed;

    /// <summary>
    /// Thresholds for the combat and animation rules, set to 1 and 3 by init; speed is compared
    /// with them exactly, so the equality cases only match when callers send these precise values.
    /// </summary>
    private float standardSpeed;
    private float maxSpeed;
    public float health;


    public bool isArmed;
    private bool gotShield;

    public int weaponType;
    public int shieldType;

    private Animator anim;
    private Animator enemyAnimator;

    public IsoTransform _isoTransform;

    private bool attack;
    private bool block;

    private int points;

    /// <summary>
    /// When true, any enemy contact kills the player; arming or shielding clears it, and running
    /// out of sword or shield durability sets it again.
    /// </summary>
    private bool normalState;
    private bool isDead;


    public Vector3 delta;

    private const string ENEMY_COL_TAG = "Enemy_col";
    /// <summary>
    /// Found through the object tagged Save in init; its durability, score and coin counters are
    /// read and changed throughout this class.
    /// </summary>
    private SaveData saveData;
    private GameObject saveDataObj;
    private GameObject PanelDead;
    public GameObject CameraGame;
    /// <summary>
    /// Seconds after init before the player may move outside Survival; ActiveSanta waits this long
    /// before setting Cam.
    /// </summary>
    public float timeCam = 6f;
    public GameObject SwordTextOBJ;
    public GameObject ShieldTextOBJ;
    public GameObject CoinsTextOBJ;
    private Scene scene;
    /// <summary>
    /// Stays false until ActiveSanta sets it; until then playerMovement does nothing in scenes
    /// other than Survival.
    /// </summary>
    private bool Cam;
    public bool Gifted;
    

    [Inject]
    public IEventDispatcher viewDispatcher { get; set; }

    internal void init()
    {

        _isoTransform = this.GetOrAddComponent<IsoTransform>();
        anim = GetComponent<Animator>();
        standardSpeed = 1;
        maxSpeed = 3;
        isDead = false;

        
        // The scene must contain an object tagged Save that holds a SaveData component, or the
        // next line throws.
        saveDataObj = GameObject.FindGameObjectWithTag("Save");
        saveData = saveDataObj.GetComponent<SaveData>();
        scene = SceneManager.GetActiveScene();
        if (scene.name != "Survival")
        {
            print(scene.name+ "-PlayerView-");
            SwordTextOBJ = GameObject.Find("Sword_Text");
            ShieldTextOBJ = GameObject.Find("Shield_Text");
            CoinsTextOBJ = GameObject.Find("Coins_Text");
            CameraGame = GameObject.FindGameObjectWithTag("Camera");
            StartCoroutine(ActiveSanta());

            // Equipment is restored from the saved durabilities, so a sword or shield with uses
            // left carries over into this scene.
            if (saveData.DurabilityShieldINT > 0)
            {
                gotShield = true;
                normalState = false;
            }
            if (saveData.DurabilitySwordINT > 0)
            {
                isArmed = true;
                normalState = false;
            }
        }
        
        // GameObject.Find only returns active objects, so the death panel must start active in the
        // scene; it is hidden here and shown again by playerDeath.
        PanelDead = GameObject.Find("PanelDead");
        PanelDead.SetActive(false);
        // playerDeath sets timeScale to 0, and Time.timeScale persists across scene loads, so
        // without this reset a reloaded scene would stay frozen.
        Time.timeScale = 1;
    }
    private void Update()
    {
        playerMovement();
        setAnimation();
        if (scene.name != "Survival")
        {
            Text_UI();
        }
    }

    private void OnTriggerEnter2D(Collider2D col)
    {
        /*****COLLISIONES CON ESPECTROS PARA ANIMACION Y DESTRUIRLOS****/
        if (col.tag == ENEMY_COL_TAG)
        {

            // Both halves reduce to isArmed with speed above standardSpeed, so the shield plays no
            // part in attacking; for example, an armed player at speed 3 kills the enemy.
            if (isArmed && !gotShield && speed > standardSpeed || isArmed && gotShield && speed > standardSpeed)
            {
                attack = true;
                StartCoroutine(animationStrokeTimer());
                if (col.gameObject.tag == ENEMY_COL_TAG)
                {
                    // The enemy's Animator and root object come from the collider's parent, so the
                    // Enemy_col collider must sit on a child of the enemy.
                    enemyAnimator = col.gameObject.transform.parent.GetComponent<Animator>();
                    StartCoroutine(enemyDeath(enemyAnimator, col.gameObject.transform.parent.gameObject));
                }
                if (scene.name != "Survival")
                {
                    saveData.DurabilitySwordINT -= 1;
                }


            }
            // The three checks are separate ifs, so one contact can trigger more than one of them.
            // With standardSpeed 1 and maxSpeed 3, an armed player without a shield at speed 2
            // both attacks and dies, and at speed 1 only dies. A shielded player dies at speed 1
            // or above unless also armed and faster than 1.
            if (normalState || (gotShield && !isArmed && speed >= standardSpeed) || (isArmed && gotShield && speed == standardSpeed) || (isArmed && !gotShield && speed != maxSpeed)) //Existe esa posibilidad!
            {
                updateHealth(0);
                
            }


            // Blocking needs gotShield and a speed below standardSpeed, for example 0.5; whether a
            // sword is held does not matter.
            if (gotShield && speed < standardSpeed || (isArmed && gotShield && speed < standardSpeed))
            {
                block = true;
                StartCoroutine(animationBlockTimer());
                if (scene.name != "Survival")
                {
                    saveData.DurabilityShieldINT -= 1;
                }

                
            }
            // Runs after every enemy contact, whichever rule fired, so durability changes are
            // passed to saveData.Save at once.
            Saves();

        }
        /*****COLLISIONES CON OBJETOS****/
        if (scene.name != "Survival")
        {
            if (col.tag == "Wooden_Sword")
            {
                saveData.DurabilitySwordINT += 1;

            }
            if (col.tag == "Wooden_Shield")
            {
                saveData.DurabilityShieldINT += 1;

            }
            if (col.tag == "Gift")
            {
                // Random.Range with int arguments excludes the upper bound, so a gift adds 1 to 9
                // points.
                saveData.ScorePointsINT += UnityEngine.Random.Range(1, 10);
                
            }
            
        }
        // Coins count in every scene, but only into the unbanked score; EndLevel, or death in
        // Survival, moves that score into CoinsINT.
        if (col.tag == "Coins")
		{
            AudioManager.Instance.reproduceSound(AudioManager.Instance.coin);
            Destroy(col.gameObject);
            saveData.ScorePointsINT++;



        }
        if (col.tag == "EndLevel")
        {
      
            // Banks the run: with a score of 7 and 20 coins this leaves 27 coins and a score of 0,
            // then saves.
            saveData.CoinsINT += saveData.ScorePointsINT;
            saveData.ScorePointsINT = 0;
            Saves();

        }
        // Ravens kill in every scene, whatever the equipment or speed.
        if (col.tag == "Raven")
        {
            updateHealth(0);

        }
    }

    private void Saves()
    {
        saveData.Save();
    }
    /// <summary>
    /// Runs every frame outside Survival and needs the three text objects that init finds by name;
    /// each must carry a UI Text component.
    /// </summary>
    private void Text_UI()
    {
        SwordTextOBJ.GetComponent<Text>().text = saveData.DurabilitySwordINT.ToString();
        ShieldTextOBJ.GetComponent<Text>().text = saveData.DurabilityShieldINT.ToString();
        CoinsTextOBJ.GetComponent<Text>().text = saveData.ScorePointsINT.ToString();
    }



    

    public void updateHealth(float health) // Se le va a pasar un valor al healt desde el controller
    {
        this.health = health;
        // Any health below 1 means death: speed drops to 0, which also halts playerMovement
        // because each step is scaled by speed.
        if (health < 1)
        {
            speed = 0;
            StartCoroutine(playerDeath());

        }
    }

    public void updateSpeed(float speed)
    {
        this.speed = speed;
    }

    /// <summary>
    /// Arming clears normalState, but disarming leaves it unchanged; the timers set normalState
    /// themselves when equipment runs out.
    /// </summary>
    public void has_A_Weapon(bool hasAWeapon)
    {
        isArmed = hasAWeapon;
        if (isArmed)
        {
            normalState = false;
        }
    }

    public void has_A_shield(bool hasAShield)
    {
        gotShield = hasAShield;
        if (gotShield)
        {
            normalState = false;
        }

    }

    public void setNormalState()
    {
        /******Se necesita un restart de estado del santa*******/
        normalState = true;
    }

    /// <summary>
    /// Storing any weapon type also arms the player through has_A_Weapon.
    /// </summary>
    public void setWeaponTye(int weaponType)
    {
        this.weaponType = weaponType;
        has_A_Weapon(true);
    }

    public void setShieldType(int shieldType)
    {
        this.shieldType = shieldType;
        has_A_shield(true);
    }

    /// <summary>
    /// Banks the score, shows the death panel and reloads: Survival returns to MainStage, and any
    /// other scene restarts by its build index.
    /// </summary>
    private void death()
    {
        PanelDead.SetActive(true);
        saveData.CoinsINT += saveData.ScorePointsINT;
        saveData.ScorePointsINT = 0;
        switch (SceneManager.GetActiveScene().name)
        {
            case "Survival":
                SceneManager.LoadScene("MainStage", LoadSceneMode.Single);
                break;
            default:
                SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
                break;
        }




    }

    /// <summary>
    /// Counts into a private field only, separate from saveData.ScorePointsINT.
    /// </summary>
    public void addPoints()
    {

        points++;

        Debug.Log("points: " + points);
    }

    void playerMovement()
    {

        // Outside Survival the player stays still until ActiveSanta sets Cam. Each step is delta
        // times speed times frame time; for example, (1,0,0) at speed 3 and 0.02 s moves 0.06
        // along x.
        if(scene.name == "Survival" || Cam == true)
        {
            _isoTransform.Translate(delta * speed * Time.deltaTime);
        }
    }

    public void updateMovementVector(Vector3 delta)
    {
        this.delta = delta;
    }



    /// <summary>
    /// Every non-NaN speed falls into one of the first three branches, each of which writes speed
    /// to the animator. The later blocks only run when isArmed or gotShield is true, so they can
    /// only set those animator bools to true; clearing them is left to animationStrokeTimer and
    /// animationBlockTimer.
    /// </summary>
    public void setAnimation()
    {
        /**********STANDARD SPEED********/
        if (speed == standardSpeed)
        {
            anim.SetFloat("speed", speed);

        }
        /**********MAX SPEED********/
        else if (speed > standardSpeed)
        {
            anim.SetFloat("speed", speed);

        }
        /**********MIN SPEED********/
        else if (speed < standardSpeed)
        {
            anim.SetFloat("speed", speed);
        }

        /************************isArmed && SPEED*******************/
        if (speed == standardSpeed && isArmed)
        {
            anim.SetBool("isArmed", isArmed);
            anim.SetFloat("speed", speed);
        }
        /************************isArmed && !SPEED*******************/
        if (speed > standardSpeed && isArmed)
        {
            anim.SetBool("isArmed", isArmed);
            anim.SetFloat("speed", speed);
        }
        /************************!isArmed && SPEED*******************/
        if (speed < standardSpeed && isArmed)
        {
            anim.SetBool("isArmed", isArmed);
            anim.SetFloat("speed", speed);
        }
        /************************gotShield && SPEED*******************/
        if (speed == standardSpeed && gotShield)
        {
            anim.SetBool("gotShield", gotShield);
            anim.SetFloat("speed", speed);
        }
        /************************gotShield && !SPEED*******************/
        if (speed > standardSpeed && gotShield)
        {
            anim.SetBool("gotShield", gotShield);
            anim.SetFloat("speed", speed);
        }
        /************************!gotShield && SPEED*******************/
        if (speed < standardSpeed && gotShield)
        {
            anim.SetBool("gotShield", gotShield);
            anim.SetFloat("speed", speed);
        }

        /************************ isArmed ^ gotShield && SPEED*******************/
        if (speed == standardSpeed && isArmed && gotShield)
        {
            anim.SetBool("isArmed", isArmed);
            anim.SetBool("gotShield", gotShield);
            anim.SetFloat("speed", speed);
        }
        /************************!isArmed ^ gotShield && SPEED*******************/
        if (speed > standardSpeed && isArmed && gotShield)
        {
            anim.SetBool("isArmed", isArmed);
            anim.SetBool("gotShield", gotShield);
            anim.SetFloat("speed", speed);
        }
        /************************!isArmed ^ gotShield && SPEED*******************/
        if (speed < standardSpeed && isArmed && gotShield)
        {
            anim.SetBool("isArmed", isArmed);
            anim.SetBool("gotShield", gotShield);
            anim.SetFloat("speed", speed);
        }
    }

    /// <summary>
    /// With sword durability 1, an attack drops it to 0, and after 0.4 seconds this disarms the
    /// player, sets normalState and clears the animator's isArmed. In Survival durability is not
    /// spent, so only the saved value decides.
    /// </summary>
    IEnumerator animationStrokeTimer()
    {
        anim.SetBool("attack", attack);
        yield return new WaitForSeconds(0.4f);
        attack = false;
        anim.SetBool("attack", attack);

        if(saveData.DurabilitySwordINT <= 0)
        {
            has_A_Weapon(false);
            normalState = true;
            anim.SetBool("isArmed", false);
        }
    }

    /// <summary>
    /// Same pattern for the shield: the block pose lasts 0.4 seconds, then a used-up shield is
    /// removed and normalState is set.
    /// </summary>
    IEnumerator animationBlockTimer()
    {
        anim.SetBool("block", block);
        yield return new WaitForSeconds(0.4f);
        block = false;
        anim.SetBool("block", block);

        if(saveData.DurabilityShieldINT <= 0)
        {
            has_A_shield(false);
            normalState = true;
            anim.SetBool("gotShield", false);
        }
    }

    IEnumerator playerDeath()
    {
        AudioManager.Instance.reproduceSound(AudioManager.Instance.santa_death);

        isDead = true;
        anim.SetBool("isDead", isDead);
      
        // Only Survival banks the score into coins on death; other scenes save with the score left
        // as it is.
        switch (scene.name)
        {
            case "Survival":
                saveData.CoinsINT += saveData.ScorePointsINT;
                saveData.ScorePointsINT = 0;
                Saves();
                break;
            default:
                Saves();
                    break;

        }
        

        // WaitForSeconds uses scaled time, so the 2 seconds pass before timeScale drops to 0 and
        // the panel appears; init undoes the freeze on reload.
        yield return new WaitForSeconds(2);

        Time.timeScale = 0;
        PanelDead.SetActive(true);

    }
    IEnumerator enemyDeath(Animator enemyAnimator, GameObject enemyGO)
    {
        AudioManager.Instance.reproduceSound(AudioManager.Instance.spectre_death);
        enemyAnimator.SetBool("isDead", true);
        // The enemy plays its death animation for one second before its root object is destroyed.
        yield return new WaitForSeconds(1f);
        Destroy(enemyGO);
    }
    IEnumerator ActiveSanta()
    {
        yield return new WaitForSeconds(timeCam);
        Cam = true;
    }
    private void mostrarDatos()
    {
        Debug.Log("---------------------------------------------");
        Debug.Log("Santa tiene espada?: " + isArmed);
        Debug.Log("Santa tiene escudo?: " + gotShield);
        Debug.Log("Santa esta desarmado?: " + normalState);

    }
}
