// The host's part of Unity's build settings and scenes: the build list, and for each scene a
// short table that makes the objects the scripts need (a script, a field, a tag, a parent, a
// collider, Drag or a wired button) in their starting state. Any other name the scripts look up
// is an empty object that stands in for the scene's art. Engine scene files are not written.
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public static class Scenes
{
    /// <summary>
    /// The position in this array is the build index that SceneManager.LoadScene(int) and
    /// LoadingScene.SceneNumber use, so entries must not be reordered. Index 1 is Selection_Scene,
    /// which back_btn targets. A load by name takes the first match, so "Selection_Scene" always
    /// resolves to 1, never to 8 or 9.
    /// </summary>
    public static readonly (string name, Action build)[] BuildList =
    {
        ("Receiption_Scene", Receiption),
        ("Selection_Scene", Menu),
        ("Dentist_Scene", Dentist),
        ("Emergency_Scene", Emergency),
        ("General_Ward", Ward),
        ("Eyes_Scene", Eyes),
        ("Ears_Scene", Ears),
        ("Ortho_Scene", Ortho),
        // 8 and 9 are scenes these files don't hold (where three departments' Next and Home_Btn
        // lead); the menu stands in for them.
        ("Selection_Scene", Menu),
        ("Selection_Scene", Menu),
        ("LoadingScene", Loading),
    };

    /// <summary>
    /// Menu and five departments pass these names to Hidden, so each must be a public GameObject
    /// field on those scripts. Otherwise GetField returns null and the scene build throws.
    /// </summary>
    static readonly string[] Patients = { "Ch_Boy_1", "Ch_Boy_2", "Ch_Girl_1", "Ch_Girl_2" };

    static GameObject Obj(string name, GameObject parent = null, bool active = true, string tag = null, float x = 0, float y = 0)
    {
        // Each new GameObject registers itself with Engine, so everything built here is destroyed
        // by the next scene load unless kept with DontDestroyOnLoad.
        GameObject go = new GameObject(name);
        go.transform.parent = parent?.transform;
        // Position is local: for a child, (x, y) is an offset from its parent, and Engine.Tap
        // tests the resulting world position against the view.
        go.transform.localPosition = new Vector3(x, y, 0);
        go.SetActive(active);
        if (tag != null)
        {
            go.tag = tag;
        }
        return go;
    }

    static GameObject Coll(string name, bool on, GameObject parent = null, string tag = null)
    {
        GameObject go = Obj(name, parent, tag: tag);
        // A collider that is off makes Engine.Touch refuse the object, so a target built with on
        // false takes no touches until its collider is enabled.
        go.AddComponent<BoxCollider>().enabled = on;
        return go;
    }

    /// <summary>
    /// A tk2d button that sends message to target; a step's button starts off until its step
    /// unlocks it.
    /// </summary>
    static GameObject Btn(string name, GameObject target, string message, bool on = false, GameObject parent = null, float x = 0, float y = 0)
    {
        GameObject go = Coll(name, true, parent);
        // Set again because Coll placed the object at the origin. Engine.Tap accepts only world
        // positions within 7.5 across (size 5 times aspect 1.5) and 5 up or down. A button placed
        // beyond that cannot be tapped until it is moved.
        go.transform.localPosition = new Vector3(x, y, 0);
        tk2dButton button = go.AddComponent<tk2dButton>();
        button.targetObject = target;
        button.messageName = message;
        // While the tk2dButton is off, Engine.Tap prints that the button is not on and sends
        // nothing. Tap never looks at the collider.
        button.enabled = on;
        return go;
    }

    static GameObject UiButton(string name, GameObject parent, UnityAction action)
    {
        GameObject go = Obj(name, parent);
        // Engine.Click invokes these listeners directly, so the given method runs with no tk2d
        // target or message name involved.
        go.AddComponent<Button>().onClick.AddListener(action);
        return go;
    }

    /// <summary>
    /// A draggable tool whose tip (a child, or the tool itself) carries a collider.
    /// </summary>
    static GameObject Tool(string name, string tip, bool on)
    {
        // When tip equals name, the tool is one object carrying both Drag and the collider.
        // Otherwise Drag sits on the tool and the collider on a child tip, which follows because a
        // child's position is its parent's plus its offset.
        GameObject tool = tip == name ? Coll(name, on) : Obj(name);
        tool.AddComponent<Drag>();
        // The tip is returned, not the tool, so a collider script the caller adds lands on the
        // object that receives touches: Tool("Tusor_Inside", "Tusor_Back", false) returns
        // Tusor_Back.
        return tip == name ? tool : Coll(tip, on, tool);
    }

    /// <summary>
    /// Targets prefix1 .. prefixN with colliders on or off and their sprites shown or hidden.
    /// </summary>
    static GameObject[] Row(string prefix, int count, GameObject parent, bool on, string tag, bool shown = true)
    {
        GameObject[] row = new GameObject[count];
        for (int i = 0; i < count; i++)
        {
            // Names count from 1: Row("germs", 5, ...) makes germs1 to germs5, each tagged as
            // given.
            row[i] = Coll(prefix + (i + 1), on, parent, tag);
            // With shown false the sprite is hidden while the object itself stays active, as with
            // Foam_1 to Foam_18.
            row[i].AddComponent<SpriteRenderer>().enabled = shown;
        }
        return row;
    }

    /// <summary>
    /// Sets each named GameObject field of the script to a new inactive object of that name.
    /// </summary>
    static void Hidden(object script, params string[] fields)
    {
        foreach (string field in fields)
        {
            // GetField(string) finds only public fields. The object is an inactive root, so
            // GameObject.Find gives null for that name and Engine.Touch and Tap refuse it until it
            // is activated. The script reaches it only through this field.
            script.GetType().GetField(field).SetValue(script, Obj(field, active: false));
        }
    }

    /// <summary>
    /// What every department holds: its script object, the four arriving and the four treated
    /// patients, the wounds, Next_Btn below the view, and back_btn with its exit panel.
    /// </summary>
    static T Department<T>(params string[] treated) where T : MonoBehaviour
    {
        // The script object is named after its type, as Dentist_Scene.
        T script = Obj(typeof(T).Name).AddComponent<T>();
        Hidden(script, "Character_1_C", "Character_2_C", "Character_3_C", "Character_4_C");
        // Dentist passes eight names here; the other departments pass the four Patients.
        Hidden(script, treated);
        // Next_Btn is on but sits at y -10, outside the 5-unit view, so a tap prints "out of view"
        // until it is moved up.
        Btn("Next_Btn", script.gameObject, "Next", true, null, -4.02f, -10f);
        GameObject exit = Obj("Exit_Panel");
        // A zero x and y scale makes the panel, and through lossyScale its Rate_Btn and Back_Btn
        // children, count as scaled to nothing. Clicks on them print "out of view" until the panel
        // is scaled up.
        exit.transform.localScale = new Vector3(0, 0, 1);
        back_btn back = Obj("back_btn").AddComponent<back_btn>();
        back.exit = exit;
        // Build index 1 is Selection_Scene in BuildList.
        back.SceneNumbertogo = 1;
        UiButton("Rate_Btn", exit, back.rate);
        UiButton("Back_Btn", exit, back.back);
        return script;
    }

    static GameObject Wounds(object script)
    {
        GameObject wounds = Obj("Wounds", active: false);
        // The script needs a public field named Wounds. The inactive parent keeps every wound row
        // out of Touch, Tap and Named until it is activated.
        script.GetType().GetField("Wounds").SetValue(script, wounds);
        return wounds;
    }

    static void Menu()
    {
        Selection_Scene menu = Obj("Selection_Scene").AddComponent<Selection_Scene>();
        // Every menu tk2dButton targets this object, so all their messages go to Selection_Scene.
        GameObject holder = menu.gameObject;
        menu.grid = Obj("Grid");
        Hidden(menu, Patients);
        foreach (string patient in new[] { "Boy_Ch_1", "Boy_Ch_2", "Girl_Ch_1", "Girl_Ch_2" })
        {
            // Each patient button sends its own name, starts off and sits under the grid object.
            GameObject button = Btn(patient, holder, patient, false, menu.grid);
            button.AddComponent<Char_Btn_Anim_Controller>();
            button.AddComponent<Animator>().enabled = false;
        }
        Coll("Collider", true);
        // Department buttons are children of this object, so each one's world y is -1.95, since
        // Btn leaves their own offset at 0.
        GameObject departments = Obj("Scene_Grid", y: -1.95f);
        string[] sprites = { "Sprite_Teeth", "Sprite_Eme", "Sprite_General", "Sprite_Eyes", "Sprite_Ear", "Sprite_Ortho" };
        // These messages pair with sprites by index: Sprite_Teeth sends Dental_Scene and
        // Sprite_Ear sends Ent_Scene.
        string[] messages = { "Dental_Scene", "Emergency_Scene", "General_Scene", "Eyes_Scene", "Ent_Scene", "Ortho_Scene" };
        for (int i = 0; i < sprites.Length; i++)
        {
            Btn(sprites[i], holder, messages[i], true, departments);
        }
        // Go_Btn (y -7.67) and Home_Btn (y -7) start below the view and cannot be tapped until
        // moved. Back_Btn at (-7.12, -4.69) is just inside it.
        Btn("Go_Btn", holder, "Go_Btn", true, null, 4.2f, -7.67f);
        Btn("Back_Btn", holder, "Back_Btn", true, null, -7.12f, -4.69f);
        Btn("Home_Btn", holder, "Home_Btn", true, null, 0f, -7f);

        ExitPopUp popup = Obj("ExitPopUp").AddComponent<ExitPopUp>();
        popup.ExitPopBg = Obj("ExitPopBg");
        popup.ExitPopBg.AddComponent<Image>();
        popup.buttonAudioSource = popup.gameObject.AddComponent<AudioSource>();
        popup.buttonClickSound = new AudioClip("button_click");
        popup.arrayOfColors = new[] { new Color(1, 0.6f, 0.6f), new Color(1, 0.8f, 0.4f), new Color(1, 1, 0.5f), new Color(0.6f, 1, 0.6f),
            new Color(0.5f, 0.9f, 1), new Color(0.6f, 0.6f, 1), new Color(0.9f, 0.6f, 1) };
        // Yes_Btn and No_Btn are children of ExitPopBg, so clicks cannot reach them while it is
        // inactive. Rate_Btn and MoreFun_Btn are roots held in the popup's fields.
        UiButton("Yes_Btn", popup.ExitPopBg, popup.YesButton);
        UiButton("No_Btn", popup.ExitPopBg, popup.NoButton);
        popup.rateOfMainPage = UiButton("Rate_Btn", null, popup.rateButton);
        popup.moreFunOfMainPage = UiButton("MoreFun_Btn", null, popup.moreFunButton);

        GameObject unlock = Obj("Unlock_Btn");
        GameObject icon = Obj("Video_Icon", unlock);
        icon.AddComponent<Image>().sprite = new Sprite("video_icon");
        // The rewarded-video script sits on Unlock_Btn, holding its child video icon in videoIcon
        // and a separate lock sprite.
        ElneRex_Rewarded_Canvas rewarded = unlock.AddComponent<ElneRex_Rewarded_Canvas>();
        rewarded.videoIcon = icon;
        rewarded.lockIcon = new Sprite("lock_icon");

        Obj("Closed_Eyes_Image").AddComponent<Closed_eyes>();
    }

    static void Loading()
    {
        // Only the script is built. It loads the build index that the leaving scene stored in
        // LoadingScene.SceneNumber.
        Obj("LoadingScene").AddComponent<LoadingScene>();
    }

    static void Receiption()
    {
        Receiption_Scene reception = Obj("Receiption_Scene").AddComponent<Receiption_Scene>();
        Hidden(reception, "Form", "Character_1_C", "Character_1_M", "Character_2_C", "Character_2_M", "Character_3_C", "Character_3_M",
            "Character_4_C", "Character_4_M", "Character_1_Name", "Character_2_Name", "Character_3_Name", "Character_4_Name",
            "Tick_Male", "Tick_FeMale", "Boy_1_Age", "Boy_2_Age", "Girl_1_Age", "Girl_2_Age");
        foreach (string line in new[] { "ch_name", "ch_age", "Tick" })
        {
            // These children of the inactive Form leave the hierarchy with it, and their sprites
            // also start hidden.
            Obj(line, reception.Form).AddComponent<SpriteRenderer>().enabled = false;
        }
    }

    static void Dentist()
    {
        // Besides the four treated patients, the dentist keeps one teeth object per patient; all
        // of them are inactive.
        Dentist_Scene dentist = Department<Dentist_Scene>("Stand_Ch_Boy_1", "Stand_Ch_Boy_2", "Stand_Ch_Girl_1", "Stand_Ch_Girl_2",
            "Stand_Ch_Boy1_Teeth", "Stand_Ch_Boy2_Teeth", "Stand_Ch_Girl_Teeth", "Stand_Ch_Girl2_Teeth");
        GameObject holder = dentist.gameObject;
        foreach (string tool in new[] { "Magnifier_Btn", "Tusor_Btn", "Blade_Btn", "Drill_Btn", "Brush_Btn", "Tooth_Paste_Btn", "Injection_Btn" })
        {
            // Each tool button sends its own name and starts off.
            Btn(tool, holder, tool);
        }
        Btn("Injection_Inside", holder, "Injection_Liquid_Btn");
        // Every mouth target below is a child of this inactive view, so none can be touched before
        // the view is shown. Each also starts with its collider off.
        dentist.Mouth = Obj("Mouth_TreatMent", active: false);
        Row("germs", 5, dentist.Mouth, false, "germs");
        Row("Yellow_Scale", 5, dentist.Mouth, false, "Yellow_Scale");
        Row("Black_Scale", 1, dentist.Mouth, false, "Yellow_Scale");
        Row("Black_Spot", 3, dentist.Mouth, false, "blackspot");
        // The returned array of 18 hidden foam objects is shared with the brush below.
        dentist.Foam = Row("Foam_", 18, dentist.Mouth, false, "foam", false);

        GameObject magnifier = Tool("Magnifier", "Magnifier", true);
        magnifier.AddComponent<Rigidbody>();
        Magnifier_Collider look = magnifier.AddComponent<Magnifier_Collider>();
        // These reuse the objects Department stored, so this must run after Department.
        look.Stand_Ch_Boy_1 = dentist.Stand_Ch_Boy_1;
        look.Stand_Ch_Boy_2 = dentist.Stand_Ch_Boy_2;
        look.Stand_Ch_Girl_1 = dentist.Stand_Ch_Girl_1;
        look.Stand_Ch_Girl_2 = dentist.Stand_Ch_Girl_2;
        Hidden(look, "TreatMent_Ch_Boy_1", "TreatMent_Ch_Boy_2", "TreatMent_Ch_Girl_1", "TreatMent_Ch_Girl_2");
        look.Mouth_TreatMent = dentist.Mouth;
        Coll("Box_Collider_Stand", true);
        Tool("Tusor_Inside", "Tusor_Back", false).AddComponent<Tusor_Collider>();
        Tool("Blade_Inside", "B_Box_Coll", false).AddComponent<Blade_Collider>();
        // Magnifier, Drill and Shower have their colliders on from the start; the Tusor, Blade and
        // Brush tips start off.
        Tool("Drill_Inside", "Drill_Inside", true).AddComponent<Drill_Collider>();
        // The brush gets the same Foam array, so both scripts see one set of objects.
        Tool("Brush_Inside", "Brush_Inside", false).AddComponent<Tooth_Brush_Collider>().Foam = dentist.Foam;
        Tool("Shower", "Shower", true).AddComponent<Shower_Collider>();
    }

    static void Emergency()
    {
        Emergency_Scene emergency = Department<Emergency_Scene>(Patients);
        GameObject holder = emergency.gameObject;
        // Makes wound1 to wound4 under the inactive Wounds parent, with colliders off and tag "1".
        Row("wound", 4, Wounds(emergency), false, "1");
        // The touch target is spray_box, a child of the Spray_Bottle button, not the button
        // itself. Cotton_In_Tusor below is built the same way.
        Coll("spray_box", false, Btn("Spray_Bottle", holder, "Spray_Btn")).AddComponent<Eme_Spray_Coll>();
        Btn("Green_Box", holder, "Cotton_Btn");
        Coll("Cotton_In_Tusor", false, Btn("Cotton_Tusor", holder, "Cotton_Tusor_Btn")).AddComponent<Eme_Tusor_Coll>();
        Btn("Aid_Box", holder, "Bandage_Btn");
    }

    static void Ward()
    {
        General_Ward ward = Department<General_Ward>(Patients);
        GameObject holder = ward.gameObject;
        // Unlike the emergency wounds, spot1 to spot6 start with colliders on; only the inactive
        // parent keeps them out of reach.
        Row("spot", 6, Wounds(ward), true, "1");
        foreach (string tool in new[] { "Thormameter_Btn", "Heart_Btn", "Left_Door_Cup", "Tissue_Box_Door_Btn" })
        {
            Btn(tool, holder, tool);
        }
        // The object name and the message differ: tapping Syrup_Yellow_Btn sends Syrup_Btn_Yellow.
        Btn("Syrup_Yellow_Btn", holder, "Syrup_Btn_Yellow");
        Spoon_Coll spoon = Btn("Spoon_Btn", holder, "Spoon_Btn").AddComponent<Spoon_Coll>();
        // The spoon's sweet object holds two sprite children, Sweet_1 and Sweet_2.
        spoon.sweet = Obj("Sweets");
        Obj("Sweet_1", spoon.sweet).AddComponent<SpriteRenderer>();
        Obj("Sweet_2", spoon.sweet).AddComponent<SpriteRenderer>();
        Coll("Ch_Coll", true);
        Tool("Tissue_Clean", "Tissue_Clean", false).AddComponent<Tissue_Eyes_Coll>().next_Btn = "Spoon_Btn";
    }

    static void Eyes()
    {
        Eyes_Scene eyes = Department<Eyes_Scene>(Patients);
        GameObject holder = eyes.gameObject;
        GameObject wounds = Wounds(eyes);
        // Makes six objects, sweat (2) to sweat (7), tagged "1" with colliders off.
        for (int i = 2; i <= 7; i++)
        {
            Coll("sweat (" + i + ")", false, wounds, "1");
        }
        // Red_Eyes shares the parent but keeps the default tag.
        Coll("Red_Eyes", false, wounds);
        Coll("Ch_Coll", true);
        Btn("CupBoard_Door", holder, "Door_Btn");
        Btn("Dropersss", holder, "Drops_Press");
        Btn("Tissue_Box_Btn", holder, "Tissue_Btn");
        Btn("Tusor_Btn", holder, "Tusor_Btn");
        Btn("Glass_Check_Btn", holder, "Glass_Btn");
        for (int i = 1; i <= 4; i++)
        {
            Btn("No_" + i, holder, "No_" + i);
        }
        // drop_b is the touch target inside the Drops object, which has no Drag.
        Coll("drop_b", false, Obj("Drops")).AddComponent<Drops_Eyes_Coll>();
        Tool("Tissue_Clean", "Tissue_Clean", false).AddComponent<Tissue_Eyes_Coll>();
        Tool("Cotton_Tusor", "Cotton_In_Tusor", false).AddComponent<Tusor_Eyes>();
    }

    static void Ears()
    {
        Ears_Scene ears = Department<Ears_Scene>(Patients);
        GameObject holder = ears.gameObject;
        GameObject wounds = Wounds(ears);
        Row("wax", 6, wounds, true, "1");
        // The dust pair is tagged mail, unlike the wax rows tagged "1".
        Coll("Dust_Right", false, wounds, "mail");
        Coll("Dust_Left", false, wounds, "mail");
        Coll("torch_right", false, wounds);
        Coll("torch_left", false, wounds);
        Btn("Tusor_Btn", holder, "Tusor_Btn");
        Btn("Close_Door", holder, "Cotton_Bud");
        Btn("Torch_Btn", holder, "Torch_Btn");
        // Both ear tools start with colliders on, on their tips Tusar_Front and Cotton_Buds (1).
        Tool("Tusor_Remove", "Tusar_Front", true).AddComponent<Tusor_Ears>();
        Tool("Cotton_Buds", "Cotton_Buds (1)", true).AddComponent<Cotton_Bud_Ears>();
        GameObject torch = Obj("Torch");
        // The torch itself has Drag through DragTorch but no collider; its Torch_Box child holds
        // the collider and Torch_Ear.
        torch.AddComponent<DragTorch>();
        Torch_Ear light = Coll("Torch_Box", true, torch).AddComponent<Torch_Ear>();
        // Right side gets germ_r1 to germ_r5 tagged germs; left side gets germ_l1 to germ_l5
        // tagged germs1.
        light.right = Ear("Right_Ear", "shoot_right", "germ_r", "germs");
        light.left = Ear("Left_Ear", "shoot_left", "germ_l", "germs1");
    }

    /// <summary>
    /// An ear's close view, shown by the torch: its shooter and five germs.
    /// </summary>
    static GameObject Ear(string name, string shooter, string germ, string tag)
    {
        // The view starts inactive, so its shooter and germs cannot be reached until it is shown.
        GameObject ear = Obj(name, active: false);
        // Right_Shoots on the shooter keeps a reference back to the view that contains it.
        Coll(shooter, true, ear).AddComponent<Right_Shoots>().Ear = ear;
        Row(germ, 5, ear, true, tag);
        return ear;
    }

    static void Ortho()
    {
        Ortho_Scene ortho = Department<Ortho_Scene>(Patients);
        GameObject holder = ortho.gameObject;
        GameObject wounds = Wounds(ortho);
        Row("wound", 3, wounds, false, "1");
        foreach (string pad in new[] { "Head_Patti", "Leg_Patti", "Blue_Bandage" })
        {
            // Each pad has both its collider and its sprite off.
            Coll(pad, false, wounds).AddComponent<SpriteRenderer>().enabled = false;
        }
        Btn("CupBoard_Door", holder, "Door_Btn");
        foreach (string tool in new[] { "Tusor_Btn", "Leg_Btn", "Blue_Btn" })
        {
            // The collider is switched off, but Engine.Tap checks only the tk2dButton, which Btn
            // already leaves off.
            Btn(tool, holder, tool).GetComponent<BoxCollider>().enabled = false;
        }
        Tool("Spray_Btn", "Spray_Coll", false).AddComponent<Spray_Ortho>();
        Tool("Cotton_Tusor", "Cotton_In_Tusor", false).AddComponent<Tusor_OrthoScene>();
        foreach (string item in new[] { "Head_Btn", "Leg_Bndg", "Blue_Bndg_d" })
        {
            // Each item carries Leg_Patti_Coll on itself, since its name and tip are the same.
            Tool(item, item, false).AddComponent<Leg_Patti_Coll>();
        }
    }
}
