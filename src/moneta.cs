/*
 * A spinning pickup that rolls a random number on Start to either remove itself, show a coin or
 * show a crystal. When a collider tagged car01 to car06 enters its trigger, it adds to the static
 * money or crystal total, saves that total to PlayerPrefs, spawns ring_sound_destroy and destroys
 * itself.
 */
using System;
using UnityEngine;

public class moneta : MonoBehaviour
{
    public GameObject monetamodel;
    public GameObject crystalmodel;
    public GameObject ring_sound_destroy;
    public float random_chance;
    private float rotate_y;
    private bool crystal_change;
    private bool money_change;

    private void Start()
    {
        this.crystalmodel.active = false;
        this.monetamodel.active = false;
        // The integer Range excludes its upper bound, so the roll is 1 to 98: 1–10 removes the
        // pickup (10 of 98 outcomes), 11–95 shows a coin (85 outcomes), and 96–98 shows a crystal
        // (3 outcomes).
        this.random_chance = UnityEngine.Random.Range(1, 99);
        if (this.random_chance <= 10f)
        {
            UnityEngine.Object.Destroy(base.gameObject);
        }
        if (this.random_chance >= 96f)
        {
            this.crystalmodel.active = true;
            this.crystal_change = true;
        }
        if ((this.random_chance >= 11f) & (this.random_chance <= 95f))
        {
            this.monetamodel.active = true;
            this.money_change = true;
        }
    }

    private void Update()
    {
        this.rotate_y += 50f * Time.deltaTime;
        base.transform.rotation = Quaternion.Euler(0f, this.rotate_y, 0f);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("car01") || other.CompareTag("car02") || other.CompareTag("car03") || other.CompareTag("car04") || other.CompareTag("car05") || other.CompareTag("car06"))
        {
            if (this.money_change)
            {
                // The coin reward is a whole number from 50 to 114, since the upper bound is
                // excluded.
                money.money1 += UnityEngine.Random.Range(50, 115);
                PlayerPrefs.SetFloat("money_save", money.money1);
            }
            if (this.crystal_change)
            {
                money.crystal1++;
                PlayerPrefs.SetFloat("crystal_save", money.crystal1);
            }
            UnityEngine.Object.Instantiate(this.ring_sound_destroy, base.transform.position, base.transform.rotation);
            UnityEngine.Object.Destroy(base.gameObject);
        }
    }
}
