/*
 * Saves PlayerPrefs every five seconds for as long as the component is enabled. Subclasses that
 * override Start must call base.Start to keep this running.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using MiniGamesBall;
using GameCore;
using AppAdvisory.BallX;

public class BaseController : MonoBehaviour {
    public GameObject gameMaster;
    public string sceneName;

    protected virtual void Awake() {

    }

    protected virtual void Start() {
        StartCoroutine(SavePrefs());
    }
    IEnumerator SavePrefs() {
        while (true) {
            // The loop never ends by itself. It stops only when the component is disabled or
            // destroyed.
            yield return new WaitForSeconds(5f);
            PlayerPrefs.Save();
        }
    }
}
