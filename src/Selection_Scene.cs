/*
 * Runs the department and patient menu. Start shows a bottom-right banner and fixes a 3:2 camera
 * aspect. It shrinks to nothing the sprite of each department whose GameManager flag is 1, and it
 * plays the round_path animation for about four seconds. Department methods write their number to
 * select and GameManager.Instance.scene. The patient coroutines write GameManager.Instance.ch,
 * show a character and slide Scene_Grid in. Go_Btn turns the department into a
 * LoadingScene.SceneNumber and loads LoadingScene. Objects are looked up by name on every call, so
 * the names in the hierarchy must match exactly.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using ralsanix;

/// <summary>
/// Menu scene: the player picks a department (sets departmentChosen) and then a patient (sets
/// patientChosen); only when both are chosen does Update slide Go_Btn into view.
/// </summary>
public class Selection_Scene : MonoBehaviour
{
    public GameObject grid;
    /// <summary>
    /// The patient coroutines show one of these four. Back_Btn hides all four and shows grid again.
    /// </summary>
    public GameObject Ch_Boy_1, Ch_Boy_2, Ch_Girl_1, Ch_Girl_2;

    /// <summary>
    /// patientChosen is set by any of the patient coroutines, departmentChosen by any of the
    /// department methods; Back_Btn clears both.
    /// </summary>
    bool patientChosen, departmentChosen;

    private void Start()
    {
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.BOTTOM_RIGHT);
        // Forces a 3:2 width-to-height projection whatever the shape of the screen.
        Camera.main.aspect = 1.5f;
        if (GameManager.Instance.dental == 1)
        {
            // A near-instant (0.01 s) local scale to zero hides Sprite_Teeth when the dental flag
            // is 1. The five checks below do the same for the other departments' sprites and
            // flags.
            iTween.ScaleTo(GameObject.Find("Sprite_Teeth"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));

        }
        if (GameManager.Instance.emergency == 1)
        {
            iTween.ScaleTo(GameObject.Find("Sprite_Eme"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));

        }
        if (GameManager.Instance.general == 1)
        {
            iTween.ScaleTo(GameObject.Find("Sprite_General"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));

        }
        if (GameManager.Instance.ear == 1)
        {
            iTween.ScaleTo(GameObject.Find("Sprite_Ear"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));

        }
        if (GameManager.Instance.eyes == 1)
        {
            iTween.ScaleTo(GameObject.Find("Sprite_Eyes"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));

        }
        if (GameManager.Instance.ortho == 1)
        {
            iTween.ScaleTo(GameObject.Find("Sprite_Ortho"), iTween.Hash("x", 0f, "y", 0f, "time", 0.01f, "easetype", iTween.EaseType.linear, "islocal", true));

        }
        // Home_Btn bounces to local (0, -0.9) over 1.5 s only when all six flags are 1. If any
        // flag is not 1, it stays where the scene placed it.
        if (GameManager.Instance.eyes == 1 && GameManager.Instance.ortho == 1 && GameManager.Instance.ear == 1 && GameManager.Instance.general == 1 && GameManager.Instance.emergency == 1 && GameManager.Instance.dental == 1)
        {
            iTween.MoveTo(GameObject.Find("Home_Btn"), iTween.Hash("x", 0f, "y", -0.9f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
        }
        StartCoroutine(Start_Action());
    }
    /// <summary>
    /// Both branches restart their MoveTo on every frame while the condition holds. When only one
    /// of the two is set, neither branch runs and the buttons stay where they are.
    /// </summary>
    private void Update()
    {
        if (patientChosen == true && departmentChosen == true)
        {
            // Go_Btn's visible spot is y -2.67, and the hidden one below sits 5 units lower at
            // -7.67. In both branches Back_Btn goes back to its starting corner, which overrides
            // the spot the patient coroutines gave it once both choices are made.
            iTween.MoveTo(GameObject.Find("Go_Btn"), iTween.Hash("x", 4.2f, "y", -2.67f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
            iTween.MoveTo(GameObject.Find("Back_Btn"), iTween.Hash("x", -7.12f, "y", -4.69f, "time", 0.02f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
        }
        else if (patientChosen == false && departmentChosen == false)
        {
            iTween.MoveTo(GameObject.Find("Go_Btn"), iTween.Hash("x", 4.2f, "y", -7.67f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
            iTween.MoveTo(GameObject.Find("Back_Btn"), iTween.Hash("x", -7.12f, "y", -4.69f, "time", 0.02f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
        }
    }
    /// <summary>
    /// Turns the round_path Animator on after 0.1 s and off 4.1 s later, so its animation runs for
    /// that window only.
    /// </summary>
    IEnumerator Start_Action()
    {
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("round_path").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(4.1f);
        GameObject.Find("round_path").GetComponent<Animator>().enabled = false;
    }
    /// <summary>
    /// Each patient coroutine waits 0.1 s, shows its character, hides grid, moves Back_Btn to
    /// (-4.22, -2.67), slides Scene_Grid to the origin and records the patient in
    /// GameManager.Instance.ch. The value is 1 here, and 2, 3 and 4 in the next three coroutines.
    /// </summary>
    IEnumerator Boy_Ch_1()
    {
        yield return new WaitForSeconds(0.1f);
        elnerex.click();
        Ch_Boy_1.SetActive(true);
        grid.SetActive(false);
        iTween.MoveTo(GameObject.Find("Back_Btn"), iTween.Hash("x", -4.22f, "y", -2.67f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
        patientChosen = true;
        GameManager.Instance.ch = 1;
        iTween.MoveTo(GameObject.Find("Scene_Grid"), iTween.Hash("x", 0f, "y", 0f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
        // Waiting out the slide's own 1.5 s means the bg_img (1) animation starts after Scene_Grid
        // has settled, and it then runs for 4.5 s.
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("bg_img (1)").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(4.5f);
        GameObject.Find("bg_img (1)").GetComponent<Animator>().enabled = false;
    }
    /// <summary>
    /// Same sequence as Boy_Ch_1, with Ch_Boy_2 and ch = 2.
    /// </summary>
    IEnumerator Boy_Ch_2()
    {       
        yield return new WaitForSeconds(0.1f);
        elnerex.click();
        elnerex.click();
        Ch_Boy_2.SetActive(true);
        grid.SetActive(false);
        iTween.MoveTo(GameObject.Find("Back_Btn"), iTween.Hash("x", -4.22f, "y", -2.67f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
        iTween.MoveTo(GameObject.Find("Scene_Grid"), iTween.Hash("x", 0f, "y", 0f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
        patientChosen = true;        
        GameManager.Instance.ch = 2;
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("bg_img (1)").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(4.5f);
        GameObject.Find("bg_img (1)").GetComponent<Animator>().enabled = false;
    }
    /// <summary>
    /// Same sequence, with Ch_Girl_1 and ch = 3.
    /// </summary>
    IEnumerator Girl_Ch_1()
    {       
        yield return new WaitForSeconds(0.1f);
        elnerex.click();
        elnerex.click();
        Ch_Girl_1.SetActive(true);
        grid.SetActive(false);
        iTween.MoveTo(GameObject.Find("Back_Btn"), iTween.Hash("x", -4.22f, "y", -2.67f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
        iTween.MoveTo(GameObject.Find("Scene_Grid"), iTween.Hash("x", 0f, "y", 0f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
        patientChosen = true;        
        GameManager.Instance.ch = 3;
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("bg_img (1)").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(4.5f);
        GameObject.Find("bg_img (1)").GetComponent<Animator>().enabled = false;
    }
    /// <summary>
    /// Same sequence, with Ch_Girl_2 and ch = 4.
    /// </summary>
    IEnumerator Girl_Ch_2()
    {       
        yield return new WaitForSeconds(0.1f);
        elnerex.click();
        elnerex.click();
        Ch_Girl_2.SetActive(true);
        grid.SetActive(false);
        iTween.MoveTo(GameObject.Find("Back_Btn"), iTween.Hash("x", -4.22f, "y", -2.67f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
        iTween.MoveTo(GameObject.Find("Scene_Grid"), iTween.Hash("x", 0f, "y", 0f, "time", 1.5f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
        patientChosen = true;        
        GameManager.Instance.ch = 4;
        yield return new WaitForSeconds(1.5f);
        GameObject.Find("bg_img (1)").GetComponent<Animator>().enabled = true;
        yield return new WaitForSeconds(4.5f);
        GameObject.Find("bg_img (1)").GetComponent<Animator>().enabled = false;
    }
    /// <summary>
    /// Clears both choices, so Update sends Go_Btn back down to y -7.67. It snaps Scene_Grid to y
    /// -1.95 and Back_Btn to its corner in 0.02 s. GameManager.Instance.scene, ch and select keep
    /// their values.
    /// </summary>
    IEnumerator Back_Btn()
    {
        yield return new WaitForSeconds(0.1f);
        elnerex.click();
        elnerex.particles_1(); elnerex.particles_3();
        grid.SetActive(true);
        Ch_Boy_1.SetActive(false);
        Ch_Boy_2.SetActive(false);
        Ch_Girl_1.SetActive(false);
        Ch_Girl_2.SetActive(false);
        patientChosen = false;
        departmentChosen = false;
        iTween.MoveTo(GameObject.Find("Scene_Grid"), iTween.Hash("x", 0f, "y", -1.95f, "time", 0.02f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
        iTween.MoveTo(GameObject.Find("Back_Btn"), iTween.Hash("x", -7.12f, "y", -4.69f, "time", 0.02f, "easetype", iTween.EaseType.easeOutBounce, "islocal", true));
    }
    /// <summary>
    /// Department number from 1 to 6, used by Sprite_Deactive. It stays 0 until a department is
    /// picked.
    /// </summary>
    int select;
    /// <summary>
    /// Each department method sets select and GameManager.Instance.scene to its own number: Dental
    /// 1, Emergency 2, General 3, Eyes 4, Ent 5, Ortho 6. Picking another department later
    /// overwrites both values.
    /// </summary>
    public void Dental_Scene()
    {
        select = 1;
        elnerex.click();
        elnerex.particles_1(); elnerex.particles_3();
        GameManager.Instance.scene = 1;
        departmentChosen = true;        
        StartCoroutine("Sprite_Deactive", 0.1f);
    }
    public void Emergency_Scene()
    {
        select = 2;
        elnerex.click();
        elnerex.particles_1(); elnerex.particles_3();
        GameManager.Instance.scene = 2;
        departmentChosen = true;
        StartCoroutine("Sprite_Deactive", 0.1f);
    }
    public void General_Scene()
    {
        select = 3;
        elnerex.click();
        elnerex.particles_1(); elnerex.particles_3();
        GameManager.Instance.scene = 3;
        StartCoroutine("Sprite_Deactive", 0.1f);
        departmentChosen = true;
    }
    public void Eyes_Scene()
    {
        select = 4;
        elnerex.click();
        elnerex.particles_1(); elnerex.particles_3();
        GameManager.Instance.scene = 4;
        StartCoroutine("Sprite_Deactive", 0.1f);
        departmentChosen = true;
    }
    public void Ent_Scene()
    {
        select = 5;
        elnerex.click();
        elnerex.particles_1(); elnerex.particles_3();        
        GameManager.Instance.scene = 5;
        StartCoroutine("Sprite_Deactive", 0.1f);
        departmentChosen = true;
    }
    public void Ortho_Scene()
    {
        select = 6;
        elnerex.click();
        elnerex.particles_1(); elnerex.particles_3();
        GameManager.Instance.scene = 6;
        StartCoroutine("Sprite_Deactive", 0.1f);
        departmentChosen = true;
    }

    /// <summary>
    /// Sets SceneNumber to scene + 1, so scene 1 becomes 2 and scene 6 becomes 7; for example, Eyes
    /// (4) loads with 5. If scene is outside 1 to 6, nothing loads. SceneNumber is static, so it
    /// keeps its value across the LoadScene call.
    /// </summary>
    IEnumerator Go_Btn()
    {
        yield return new WaitForSeconds(0.1f);
        elnerex.click();
        elnerex.particles_1(); elnerex.particles_3();
        if (GameManager.Instance.scene == 1)
        {
            LoadingScene.SceneNumber = 2;
            SceneManager.LoadScene("LoadingScene");
        }
        if (GameManager.Instance.scene == 2)
        {
            LoadingScene.SceneNumber = 3;
            SceneManager.LoadScene("LoadingScene");
        }
        if (GameManager.Instance.scene == 3)
        {
            LoadingScene.SceneNumber = 4;
            SceneManager.LoadScene("LoadingScene");
        }
        if (GameManager.Instance.scene == 4)
        {
            LoadingScene.SceneNumber = 5;
            SceneManager.LoadScene("LoadingScene");
        }
        if (GameManager.Instance.scene == 5)
        {
            LoadingScene.SceneNumber = 6;
            SceneManager.LoadScene("LoadingScene");
        }
        if (GameManager.Instance.scene == 6)
        {
            LoadingScene.SceneNumber = 7;
            SceneManager.LoadScene("LoadingScene");
        }
    }

    /// <summary>
    /// Turns all six department SpriteRenderers back on, then turns off the one that matches
    /// select, so one sprite is hidden after a choice. With select at 0, all six stay shown. Only
    /// renderers change here, which is separate from the zero scale Start gives to departments
    /// whose flag is 1.
    /// </summary>
    void Sprite_Deactive()
    {
        GameObject.Find("Sprite_Eme").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Sprite_Ear").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Sprite_Eyes").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Sprite_Teeth").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Sprite_General").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("Sprite_Ortho").GetComponent<SpriteRenderer>().enabled = true;

        if (select == 1)
        {
            GameObject.Find("Sprite_Teeth").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (select == 2)
        {
            GameObject.Find("Sprite_Eme").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (select == 3)
        {
            GameObject.Find("Sprite_General").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (select == 4)
        {
            GameObject.Find("Sprite_Eyes").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (select == 5)
        {
            GameObject.Find("Sprite_Ear").GetComponent<SpriteRenderer>().enabled = false;
        }
        if (select == 6)
        {
            GameObject.Find("Sprite_Ortho").GetComponent<SpriteRenderer>().enabled = false;
        }
    }
    /// <summary>
    /// Sets the loading target to 9 after the same 0.1 s delay the other buttons use.
    /// </summary>
    IEnumerator Home_Btn()
    {
        yield return new WaitForSeconds(0.1f);
        LoadingScene.SceneNumber = 9;
        SceneManager.LoadScene("LoadingScene");
    }
}
