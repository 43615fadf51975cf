/*
 * Sets up every active object tagged "Enemy". It finds the five spectre group parents by name. For
 * each enemy it takes an IEnemyModel from the injection binder, adds the animation view of the
 * group it sits under along with that group's attack time, adds an EnemyView with starting health
 * 1, and binds the model under the enemy's name. Afterwards, colliders tagged "Enemy_col_1" and
 * "Enemy_col_2" that belong to groups 2.1 and 3.1 receive their collider views. All five parents
 * must exist and be active, since each is used through .transform without a null check.
 */
using UnityEngine;
using strange.extensions.command.impl;

/// <summary>
/// This command instantiates the enemies and add the EnemyView and AnimationView
/// </summary>
public class EnemiesInstantiation : EventCommand
{
    // Hardcoded enemy startvalues
    private const float ENEMY_HEALH = 1f;

    // Hardcoded enemy tag
    private const string ENEMY_TAG = "Enemy";
    private const string ENEMY_COL_TAG_1 = "Enemy_col_1";
    private const string ENEMY_COL_TAG_2 = "Enemy_col_2";

    // 2D names of all spectres
    private const string ENEMY_11_PARENT_NAME = "Spectres 1.1";
    private const string ENEMY_12_PARENT_NAME = "Spectres 1.2";
    private const string ENEMY_13_PARENT_NAME = "Spectres 1.3";
    private const string ENEMY_21_PARENT_NAME = "Spectres 2.1";
    private const string ENEMY_31_PARENT_NAME = "Spectres 3.1";

    // parent of spectres
    private GameObject spectre_11_parent;
    private GameObject spectre_12_parent;
    private GameObject spectre_13_parent;
    private GameObject spectre_21_parent;
    private GameObject spectre_31_parent;

    public GameObject[] spectresList { get; set; }
    public GameObject[] spectresList_col { get; set; }
    public GameObject[] spectresList_col_2 { get; set; }


    public override void Execute()
    {
        // FInd all the enemies by their tag
        spectresList = GameObject.FindGameObjectsWithTag(ENEMY_TAG);

        // Find all colliders
        spectresList_col = GameObject.FindGameObjectsWithTag(ENEMY_COL_TAG_1);
        spectresList_col_2 = GameObject.FindGameObjectsWithTag(ENEMY_COL_TAG_2);

        // finding parents
        spectre_11_parent = GameObject.Find(ENEMY_11_PARENT_NAME);
        spectre_12_parent = GameObject.Find(ENEMY_12_PARENT_NAME);
        spectre_13_parent = GameObject.Find(ENEMY_13_PARENT_NAME);
        spectre_21_parent = GameObject.Find(ENEMY_21_PARENT_NAME);
        spectre_31_parent = GameObject.Find(ENEMY_31_PARENT_NAME);
        
        // Assign animation views based on parents
        for (int i = 0; i < spectresList.Length; ++i)
        {

            // Create a new Enemy Model for each enemy
            IEnemyModel enemyModel = injectionBinder.GetInstance<IEnemyModel>();

            string gameObjectName = spectresList[i].name;

            // IsChildOf is also true for the parent itself, and the five checks are independent,
            // so an object under nested groups would receive several views, with the last matching
            // attack time kept. An enemy under none of the groups gets no animation view, and its
            // attackTime is not set here.
            if (spectresList[i].transform.IsChildOf(spectre_11_parent.transform)){
                // Spectre 1.1
                spectresList[i].AddComponent<AnimationView>();
                // Attack times by group: 1.1 is 2, 1.2 is 3, 1.3 is 5, and 2.1 and 3.1 are 4. For
                // example, an enemy under "Spectres 1.3" gets AnimationView3 and attackTime 5.
                enemyModel.attackTime = 2;

            }
            if (spectresList[i].transform.IsChildOf(spectre_12_parent.transform)){
                // Spectre 1.2
                spectresList[i].AddComponent<AnimationView2>();
                enemyModel.attackTime = 3;

            }
            if (spectresList[i].transform.IsChildOf(spectre_13_parent.transform)){
                // Spectre 1.3
                spectresList[i].AddComponent<AnimationView3>();
                enemyModel.attackTime = 5;

            }
            if (spectresList[i].transform.IsChildOf(spectre_21_parent.transform)){
                // Spectre 2.1
                spectresList[i].AddComponent<AnimationView4>();
                enemyModel.attackTime = 4;

            }
            if (spectresList[i].transform.IsChildOf(spectre_31_parent.transform)){
                // Spectre 3.1
                spectresList[i].AddComponent<AnimationView5>();
                enemyModel.attackTime = 4;

            }


            // Add the EnemyView to the enemy
            spectresList[i].AddComponent<EnemyView>();

            // Set the start health to the model
            enemyModel.health = ENEMY_HEALH;

            // Set the views health
            EnemyView enemyView = spectresList[i].GetComponent<EnemyView>();
            // The view receives the model's health after it is set to 1, so view and model start
            // equal. The binding that follows uses the GameObject's name as its key, so two
            // enemies with the same name share one key.
            enemyView.updateHealth(enemyModel.health);

            // Bind the view and model
            injectionBinder.Bind(gameObjectName).To(enemyModel);
            
        }

        // Add views to colliders 1
        for (int i = 0; i < spectresList_col.Length; ++i)
        {

            // Only colliders under groups 2.1 and 3.1 get a view here. Colliders found under the
            // 1.x groups are left unchanged.
            if (spectresList_col[i].transform.IsChildOf(spectre_21_parent.transform)
                && spectresList_col[i].tag == ENEMY_COL_TAG_1)
            {
                spectresList_col[i].AddComponent<Collider21_1View>();
            }
            if (spectresList_col[i].transform.IsChildOf(spectre_31_parent.transform)
               && spectresList_col[i].tag == ENEMY_COL_TAG_1)
            {     
                spectresList_col[i].AddComponent<Collider31_1View>();                
            }
        }

        // Add views to colliders 2
        for (int i = 0; i < spectresList_col_2.Length; ++i)
        {
            // The second collider tag maps to the _2 views, matching the _1 views given to the
            // first tag above.
            if (spectresList_col_2[i].transform.IsChildOf(spectre_21_parent.transform)
                && spectresList_col_2[i].tag == ENEMY_COL_TAG_2)
            {
                spectresList_col_2[i].AddComponent<Collider21_2View>();
            }
            if (spectresList_col_2[i].transform.IsChildOf(spectre_31_parent.transform)
                && spectresList_col_2[i].tag == ENEMY_COL_TAG_2)
             {     
                spectresList_col_2[i].AddComponent<Collider31_2View>();   
             }
        }


    }
}
