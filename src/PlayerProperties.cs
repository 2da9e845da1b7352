/*
 * Holds the player's health, starting at 100, and three GameObjects that Program fills in.
 */
using UnityEngine;
using System.Collections;

public class PlayerProperties : MonoBehaviour {
		public int playerHealth=100;
		public GameObject AKGun;
		public GameObject RL;
		public GameObject GunMachine;
}
