/*
 * Tracks an enemy car's health as the fill of a UI bar and turns its loss into damage effects and
 * a death sequence. Health drops through applyDamage and, each frame, while the car stays in a
 * trigger tagged "Cone". Update reads the fill to swap models, toggle smoke and fire, and start
 * stopEnemyCar at zero. The stop and once_1 flags are set by both Update and OnTriggerStay, so the
 * sequence starts only once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using SWS;
using UnityStandardAssets.ImageEffects;

public class EnemyCarAI : MonoBehaviour {

    public GameObject enemyCanvas;
    public GameObject enemyCamera;
    public GameObject[] wheels;
    public Image healthBar;
    /// <summary>
    /// Fraction of a full bar lost per second of cone contact; at 0.25 a full bar empties after
    /// four seconds of unbroken contact.
    /// </summary>
    public float healthFactor = 0.25f;

    public GameObject particle_Shower;
    public GameObject particle_Explosion;
    public GameObject particle_Smoke;
    public GameObject particle_Fire1;
    public GameObject particle_Fire2;

    public GameObject car_bydefault;
    public GameObject damage_Car1;
    public GameObject damage_Car2;
    public float contactTime;
    bool stop;
    bool once;
    bool once_1;

    // Update is called once per frame
    void Update()
    {
        // once_1 makes the death sequence start a single time, even though fillAmount stays at or
        // below zero every frame after; stop tells OnTriggerStay that it has started.
        if (healthBar.fillAmount <=0 && !once_1)
        {
            SoundManager_Script._instance.blastSound();
            StartCoroutine(stopEnemyCar());
            once_1 = stop = true;
        }
        // once limits the model swap and blast sound to the first frame the bar is below half;
        // e.g. two applyDamage hits go 1 → 0.65 → 0.3, and the swap happens after the second.
        if (!once && healthBar.fillAmount < 0.5f)
        {
            car_bydefault.SetActive(false);
            SoundManager_Script._instance.blastSound();
            damage_Car1.SetActive(true);
            once = true;
        }
        // Bands are tested top-down each frame, and effects turned on stay on except smoke, which
        // goes off in the 0.6–0.4 band; below 0.1 no branch runs.
        if (healthBar.fillAmount <=0.8f && healthBar.fillAmount > 0.6f)
        {
            particle_Smoke.SetActive(true);
        }
        else if(healthBar.fillAmount <= 0.6f && healthBar.fillAmount > 0.4f)
        {
            particle_Smoke.SetActive(false);
            particle_Fire1.SetActive(true);
        }
        else if(healthBar.fillAmount <= 0.4f && healthBar.fillAmount > 0.1f)
        {
            particle_Fire2.SetActive(true);
        }

    }

    IEnumerator disable_theParticle(GameObject d)
    {
        yield return new WaitForSeconds(2f);
        d.SetActive(false);
    }

    /// <summary>
    /// Fades the wreck camera to grey: saturation drops by 0.2 each second, from 1 to 0 over five
    /// seconds.
    /// </summary>
    IEnumerator enemyCamEffect()
    {
        enemyCamera.GetComponent<ColorCorrectionCurves>().saturation = 1f;
        yield return new WaitForSeconds(1f);
        enemyCamera.GetComponent<ColorCorrectionCurves>().saturation = 0.8f;
        yield return new WaitForSeconds(1f);
        enemyCamera.GetComponent<ColorCorrectionCurves>().saturation = 0.6f;
        yield return new WaitForSeconds(1f);
        enemyCamera.GetComponent<ColorCorrectionCurves>().saturation = 0.4f;
        yield return new WaitForSeconds(1f);
        enemyCamera.GetComponent<ColorCorrectionCurves>().saturation =0.2f;
        yield return new WaitForSeconds(1f);
        enemyCamera.GetComponent<ColorCorrectionCurves>().saturation = 0f;
    }

    IEnumerator stopEnemyCar()
    {
        Gameplay_Script_Handler._instance.hide_all_game_play_buttons();
        enemyCanvas.SetActive(false);
        enemyCamera.SetActive(true);
        StartCoroutine(enemyCamEffect());
        // Levels 9 and 10 drive the car with a spline mover on its parent, other levels with
        // EnemyCarMovement and a NavMeshAgent on the car, and the active one must stop before
        // physics takes over.
        if (Gameplay_Script_Handler._instance.selectedLevel_Prefs == 9 || Gameplay_Script_Handler._instance.selectedLevel_Prefs == 10)
        {
            gameObject.transform.parent.GetComponent<splineMove>().Pause();
            gameObject.transform.parent.GetComponent<splineMove>().enabled = false;
        }
        else
        {
            gameObject.GetComponent<EnemyCarMovement>().enabled = false;
            gameObject.GetComponent<UnityEngine.NavMeshAgent>().enabled = false;
        }
        particle_Fire1.SetActive(false);
        particle_Fire2.SetActive(false);
        particle_Explosion.SetActive(true);
        // The new Rigidbody lets a force of 2500 along the car's facing throw it; each wheel gets
        // its own collider and Rigidbody so it falls free.
        gameObject.AddComponent<Rigidbody>();
        gameObject.GetComponent<Rigidbody>().AddForce(transform.forward*2500);
        for (int i=0;i<wheels.Length;i++){
            wheels[i].AddComponent<SphereCollider>();
            wheels[i].AddComponent<Rigidbody>();
            wheels[i].GetComponent<TireRotation>().enabled = false;
        }
        yield return new WaitForSeconds(10f);
        Destroy(enemyCamera);
        Destroy(gameObject);
        gameObject.transform.parent.parent.gameObject.GetComponent<LevelHandler>().OnCarDestroy();
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Cone")
        {
            contactTime = 0;
        }
    }

    void OnTriggerStay(Collider other)
    {
        if(!stop && other.gameObject.tag == "Cone")
        {
            // A bar that the per-frame decrement takes below zero fails this test, and Update's <=
            // 0 check starts the death sequence instead.
            if (healthBar.fillAmount == 0)
            {
                StartCoroutine(stopEnemyCar());
                stop = once_1 = true;
            }
            else
                healthBar.fillAmount -= healthFactor * Time.deltaTime;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player"||other.gameObject.tag == "Cone")
        {
            SoundManager_Script._instance.crashCarSound();
            particle_Shower.SetActive(true);
            StartCoroutine(disable_theParticle(particle_Shower));
        }
    }

    public void applyDamage()
    {
        // Three hits from full leave -0.05, which Update treats as dead.
        healthBar.fillAmount -= 0.35f;
    }
}
