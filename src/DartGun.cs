/*
 * A turret that, while active, fires a Dart forward every timeBetweenShoots seconds, but only
 * during the gameplay states listed in FixedUpdate. Each shot plays a shoot animation and two 3D
 * sounds. lastShootTime doubles as a hold-off timer: setting it to now plus delay postpones the
 * next shot by delay plus timeBetweenShoots. setActive can require several calls before the state
 * changes, and RestartLevelCallback restores the starting activity.
 */
using System;
using UnityEngine;

public class DartGun : MonoBehaviour
{
    float lastShootTime;
    public float timeBetweenShoots = 1f;

    bool active = true;
    public bool startActiveValue = true;

    public GameObject dartObject;
    Animation gunAnimation;

    public int triggersRequired = -1;
    int triggersFired = 0;
    public float delay = 0f;

    AudioSource dartGunFireballAS;
    AudioSource dartGunSpikesAS;

    private GameManager gameManager;

    bool inited;
    void Awake()
    {
        gunAnimation = GetComponentInChildren<Animation>();
        inited = true;
    }

    void Start()
    {
        gameManager = FindObjectOfType<GameManager>();
        dartGunFireballAS = AudioManager.create3DSource(gameObject);
        dartGunSpikesAS = AudioManager.create3DSource(gameObject);
    }

    void FixedUpdate()
    {
        UnityEngine.Vector3 dartVelocity;
        UnityEngine.Vector3 spawnPosition;
        Dart dart;

        if(active) {
            // Outside these four states the timer keeps being pushed ahead. The first shot after
            // play resumes therefore comes delay + timeBetweenShoots seconds later; for example,
            // 0.5 + 1 gives 1.5 seconds.
            if (this.gameManager.gameplayState != GameManager.GameplayState.IN_GAME && this.gameManager.gameplayState != GameManager.GameplayState.FINISH_LEVEL && this.gameManager.gameplayState != GameManager.GameplayState.REPLAY && this.gameManager.gameplayState != GameManager.GameplayState.SPEEDRUN_DONE) {
                this.lastShootTime = UnityEngine.Time.time + delay;
            }
            if(UnityEngine.Time.time - this.lastShootTime > this.timeBetweenShoots)

            {
                this.lastShootTime = UnityEngine.Time.time;
                this.gunAnimation.Play("Shoot");

                // The dart spawns 0.7 units in front of the gun and is given 15 units along
                // forward, which Dart then moves at twice that rate.
                spawnPosition = base.transform.position + (base.transform.forward * 0.7f);
                UnityEngine.GameObject gameObj = UnityEngine.Object.Instantiate<UnityEngine.GameObject>(this.dartObject, spawnPosition, UnityEngine.Quaternion.identity);
                gameObj.transform.parent = Game.transientLevelContainer.transform;

                dart = gameObj.GetComponent<Dart>();
                dartVelocity = base.transform.forward * 15f;
                dart.velocity = dartVelocity;

                AudioManager.play3DSound(dartGunFireballAS, AudioManager.sounds3D.dartFireball, true);
                AudioManager.play3DSound(dartGunSpikesAS, AudioManager.sounds3D.dartGunSpikes, true);
            }

        } else {
            this.lastShootTime = UnityEngine.Time.time + delay;
        }
    }

    public void setActive(bool activateState)
    {
        // With triggersRequired at -1, every call applies at once. Otherwise each call is counted,
        // and only the Nth and later calls apply; with triggersRequired 3, the first two calls are
        // ignored.
        if(triggersRequired != -1) {
            triggersFired += 1;
        }

        if(triggersRequired == -1 || triggersFired >= triggersRequired) {
            active = activateState;
        }

        if(active && GetComponent<MetalSign>()) {
            MetalSign.playHandAnimation();
        }
    }

    /// <summary>
    /// Goes through setActive, so it counts as a trigger. With triggersRequired set, the gun may
    /// not flip until enough calls have arrived.
    /// </summary>
    public void toggle() {
        this.setActive(!this.active);
    }

    public void RestartLevelCallback()
    {
        if (!inited) {
            return;
        }
        lastShootTime = Time.time + delay;
        active = startActiveValue;
    }
}
