// The scenes that Unity would load, built in code: the objects with the game's scripts that the
// scripts look up, and a blank placeholder (missing art) for every other Unity object field.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static void Register()
    {
        Engine.RegisterScene("giris", BuildMenu);
        Engine.RegisterScene("egzersiz", BuildRun);
        Engine.RegisterScene("anamenu", BuildMenu);
        Engine.RegisterScene("bolumsecme", BuildLevelSelect);
    }

    // ---------------------------------------------------------------- helpers

    /// <summary>An object of the scene: a placeholder with the engine's parts, to which the builder adds scripts.</summary>
    static GameObject Obj(string name, Transform parent = null, string tag = null, bool active = true)
    {
        GameObject go = Placeholder(name);
        if (tag != null) go.tag = tag;
        if (parent != null) go.transform.SetParent(parent);
        go.SetActive(active);
        return go;
    }

    static T Add<T>(string name, Transform parent = null, string tag = null, bool active = true) where T : Component, new() =>
        Obj(name, parent, tag, active).Part<T>();

    /// <summary>The object's part of that type, added when it has none.</summary>
    static T Part<T>(this GameObject go) where T : Component, new() => go.GetComponent<T>() ?? go.AddComponent<T>();

    static readonly List<GameObject> prefabs = new List<GameObject>();

    /// <summary>An asset that the scripts instantiate; it becomes one when the scene is finished.</summary>
    static T Prefab<T>(string name) where T : Component, new()
    {
        T c = Obj(name).Part<T>();
        prefabs.Add(c.gameObject);
        return c;
    }

    /// <summary>Fills the placeholders of the whole scene, then makes the prefabs assets.</summary>
    static void Finish()
    {
        FillPlaceholders(Engine.SceneObjects().Where(g => g.transform.parent == null).ToList());
        foreach (GameObject p in prefabs) Engine.MakePrefab(p);
        prefabs.Clear();
    }

    static readonly Type[] placeholderParts =
    {
        typeof(Animator), typeof(Animation), typeof(Image), typeof(Text), typeof(Button), typeof(Slider), typeof(ScrollRect),
        typeof(Canvas), typeof(ParticleSystem), typeof(MeshRenderer), typeof(SkinnedMeshRenderer), typeof(AudioSource),
        typeof(Light), typeof(Camera), typeof(BoxCollider), typeof(CapsuleCollider), typeof(SphereCollider), typeof(Rigidbody),
    };

    /// <summary>A blank object with the engine's parts and no script of its own.</summary>
    public static GameObject Placeholder(string name)
    {
        GameObject go = new GameObject(name);
        foreach (Type t in placeholderParts) go.AddComponent(t);
        foreach (Renderer r in Engine.ComponentsOf(go).OfType<Renderer>()) r.sharedMaterial = new Material();
        foreach (Camera c in Engine.ComponentsOf(go).OfType<Camera>()) c.enabled = false;
        return go;
    }

    const int PlaceholderArrayLength = 51;

    /// <summary>
    /// Fills what the scene would hold for each script under these roots: an empty Unity object field
    /// or array slot gets a placeholder under the script's object, an empty field of a script type
    /// the scene's one object of that type, and an empty string "" (as Unity serializes it).
    /// </summary>
    static void FillPlaceholders(IEnumerable<GameObject> roots)
    {
        List<MonoBehaviour> scripts = roots.SelectMany(Tree).SelectMany(Engine.ComponentsOf).OfType<MonoBehaviour>().ToList();
        foreach (MonoBehaviour mb in scripts)
            foreach (FieldInfo f in mb.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                Type t = f.FieldType, e = t.GetElementType();
                object v = f.GetValue(mb);
                if (t == typeof(string) && v == null) f.SetValue(mb, "");
                else if (typeof(MonoBehaviour).IsAssignableFrom(t) && !(v is MonoBehaviour set && set))
                {
                    List<MonoBehaviour> only = scripts.Where(t.IsInstanceOfType).Take(2).ToList();
                    if (only.Count == 1) f.SetValue(mb, only[0]);
                }
                else if (t.IsArray && Fillable(e))
                {
                    Array a = (Array)v ?? Array.CreateInstance(e, PlaceholderArrayLength);
                    for (int i = 0; i < a.Length; i++)
                        if (!(a.GetValue(i) is UnityEngine.Object o && o)) a.SetValue(Blank(e, f.Name + i, mb.transform), i);
                    f.SetValue(mb, a);
                }
                else if (Fillable(t) && !(v is UnityEngine.Object o && o)) f.SetValue(mb, Blank(t, f.Name, mb.transform));
            }
    }

    static IEnumerable<GameObject> Tree(GameObject go) =>
        new[] { go }.Concat(Enumerable.Range(0, go.transform.childCount).SelectMany(i => Tree(go.transform.GetChild(i).gameObject)));

    /// <summary>Engine types only: the game's own scripts are placed by the builders.</summary>
    static bool Fillable(Type t) => typeof(UnityEngine.Object).IsAssignableFrom(t) && t.Assembly == typeof(GameObject).Assembly;

    static object Blank(Type t, string name, Transform owner)
    {
        if (t == typeof(GameObject)) return Obj(name, owner);
        if (typeof(Component).IsAssignableFrom(t))
        {
            GameObject go = Obj(name, owner);
            return t == typeof(Transform) || t == typeof(RectTransform) ? go.transform
                : Engine.ComponentsOf(go).FirstOrDefault(t.IsInstanceOfType) ?? go.AddComponent(t);
        }
        if (t == typeof(TextAsset)) return new TextAsset("");
        return Activator.CreateInstance(t);
    }

    // ---------------------------------------------------------------- scenes

    static void Sound()
    {
        if (SoundManager.instance) return;
        SoundManager sm = Add<SoundManager>("SoundManager");
        sm.gameObject.AddComponent<persistor>();
        sm.fxSource = sm.GetComponent<AudioSource>();
        sm.musicSource = sm.gameObject.AddComponent<AudioSource>();
        sm.conflictPlayer = sm.gameObject.AddComponent<AudioSource>();
    }

    static void BuildMenu()
    {
        Sound();
        Add<Camera>("Main Camera", tag: "MainCamera");
        GameMaster gm = Add<GameMaster>("GameMaster", tag: "GameController");
        Add<scrollBG>("Zemin", tag: "zemin");
        Add<DragThresholdUtil>("EventSystem");
        gm.SecondCamera = Add<Camera>("Second Camera");
        gm.FirstCanvas = Add<Canvas>("FirstCanvas");
        gm.SecondCanvas = Add<Canvas>("SecondCanvas");
        gm.BlackCanvas = Add<Canvas>("BlackCanvas");
        Add<Image>("Black", gm.BlackCanvas.transform);
        gm.PropertyCanvas = Add<Canvas>("PropertyCanvas");
        Transform shops = gm.PropertyCanvas.transform;

        // Front page
        Transform front = gm.FirstCanvas.transform;
        gm.frontpage_rank = Add<Text>("Rank", front);
        gm.frontpage_medal = Add<Text>("Medals", front);
        gm.frontpage_domains = Add<Text>("Domains", front);
        gm.frontpage_chests = Add<Text>("Chests", front);
        foreach (Type t in new[] { typeof(TextToTr), typeof(logoswapper), typeof(OzelHaberKontrol), typeof(menudemokont), typeof(menuagac), typeof(anamenusinir) })
            Obj(t.Name, front).AddComponent(t);
        // The four main buttons: level map, arena, other, quit
        foreach (string tag in new[] { "ganimet", "engel", "dusman", "kopru" }) Add<menubutkont>("MenuButton " + tag, front, tag);
        Add<hik_0_tutorial>("hik_0_tutorial", front);
        Add<Tutorial_Hikaye>("Tutorial_Hikaye", front);
        Add<tutorial_dukkan>("tutorial_dukkan", front);

        // Level map: panels "AC (n)" own levels 2n and 2n+1
        Transform map = gm.SecondCanvas.transform;
        ListControl list = Add<ListControl>("ListControl", map);
        list.CoupleList = new GameObject[26];
        for (int n = 0; n < 26; n++)
        {
            GameObject ac = Add<CoupleControl>("AC (" + n + ")", map).gameObject;
            Add<ChestIndicatorLeft>("ChestLeft", ac.transform);
            Add<ChestIndicatorRight>("ChestRight", ac.transform);
            list.CoupleList[n] = ac;
        }
        Add<tutorial_slider>("tutorial_slider", map);
        Add<AnimationMaster>("AnimationMaster", map);

        // Shop screens, shown by openprop
        gm.armorbase = Add<UI_ArmorRegulator>("Armor", shops, active: false).gameObject;
        GameObject ArmorPart(UI_Armor_HeadReg.armortip tip)
        {
            UI_Armor_HeadReg reg = Add<UI_Armor_HeadReg>("Armor " + tip, shops, active: false);
            reg.armtip = tip;
            return reg.gameObject;
        }
        gm.armorhead = ArmorPart(UI_Armor_HeadReg.armortip.head);
        gm.armorarms = ArmorPart(UI_Armor_HeadReg.armortip.arms);
        gm.armorchest = ArmorPart(UI_Armor_HeadReg.armortip.chest);
        gm.armorhands = ArmorPart(UI_Armor_HeadReg.armortip.hands);
        gm.armorfeet = ArmorPart(UI_Armor_HeadReg.armortip.feet);
        gm.armorhorse = ArmorPart(UI_Armor_HeadReg.armortip.horse);
        gm.weaponsbase = Add<UI_Weapons_Regulator>("Weapons", shops, active: false).gameObject;
        GameObject[] Items(Transform panel)
        {
            return Enumerable.Range(0, 7).Select(i => Add<UI_bow_self>("Item" + i, panel).gameObject).ToArray();
        }
        UI_Weapon_BowReg bow = Add<UI_Weapon_BowReg>("Bows", shops, active: false);
        bow.bowobj = Items(bow.transform);
        gm.weaponsbow = bow.gameObject;
        UI_Weapon_Lance_Reg lance = Add<UI_Weapon_Lance_Reg>("Lances", shops, active: false);
        lance.bowobj = Items(lance.transform);
        gm.weaponslance = lance.gameObject;
        UI_Weapon_Sides_Reg sides = Add<UI_Weapon_Sides_Reg>("Sides", shops, active: false);
        sides.bowobj = Items(sides.transform);
        gm.weaponssides = sides.gameObject;
        UI_Support_Reg support = Add<UI_Support_Reg>("Support", shops, active: false);
        support.amount = new Text[6];
        Add<UI_TreasuresPanel>("Treasures", support.transform).yuaysapobj = support.gameObject;
        gm.supportmain = support.gameObject;
        gm.advancemain = Add<UI_Advance_Reg>("Advance", shops, active: false).gameObject;
        gm.advancebelts = Add<UI_Advance_Belt>("Belts", shops, active: false).gameObject;
        gm.advancelife = Add<UI_Advance_Life>("Life", shops, active: false).gameObject;

        // Pop-ups, rank panel, settings
        popscr pop = Add<popscr>("Popup", tag: "popup");
        UI_Rank_Reg rank = Add<UI_Rank_Reg>("RankPanel", pop.transform);
        pop.RankPanel = rank.gameObject;
        Add<ShineRandomizer>("Shine", rank.transform);
        rank.chestopener = Prefab<chestopener>("ChestOpener").gameObject;
        gm.SettingsOBJ = Add<UI_MenuSettings>("Settings").gameObject;
        gm.RUsure = Add<Animator>("RUsure").gameObject;
        gm.marketOBJ = Add<Animator>("Market").gameObject;

        // Story and notices, instantiated when asked for
        gm.hikaye = StoryPrefab();
        gm.haberci = NewsPrefab<habercontrolGiris>();
        habercontrolGiris news = gm.haberci.GetComponentInChildren<habercontrolGiris>();
        news.ebeynen = news.GetComponent<Text>();

        Finish();
    }

    /// <summary>A banner whose script sits on a child and removes the parent when done.</summary>
    static GameObject NewsPrefab<T>() where T : MonoBehaviour, new()
    {
        GameObject banner = Prefab<Transform>("Haberci").gameObject;
        Add<T>("News", banner.transform);
        return banner;
    }

    /// <summary>The older level select scene: Escape goes back to the main menu.</summary>
    static void BuildLevelSelect()
    {
        Add<Camera>("Main Camera", tag: "MainCamera");
        Add<sliderUI>("sliderUI");
        Add<essegin>("essegin");
        Finish();
    }

    static GameObject StoryPrefab()
    {
        hikaye_UI story = Prefab<hikaye_UI>("Hikaye");
        textcontrollerex reader = Add<textcontrollerex>("Reader", story.transform);
        reader.hk1 = story.gameObject;
        reader.text01 = reader.GetComponent<Text>();
        return story.gameObject;
    }

    /// <summary>A results-screen star effect: off until the results show it, with three stars.</summary>
    static GameObject Stars(string name, Transform parent)
    {
        GameObject fx = Add<starFxController>(name, parent, active: false).gameObject;
        for (int i = 0; i < 3; i++) Obj("Star" + i, fx.transform);
        return fx;
    }

    /// <summary>A prefab of something the levels send down the road: its script, tag and, for archers, what they shoot.</summary>
    static GameObject Unit(Type script, string tag, GameObject arrow)
    {
        GameObject unit = Prefab<Transform>(script.Name).gameObject;
        unit.tag = tag;
        Component c = unit.AddComponent(script);
        if (tag == "dusman") unit.Part<enemystats>().defense = 20f;
        if (tag == "engel") unit.Part<engelstats>().str = 20f;
        if (tag != "dusman") unit.Part<engelyuru>();
        if (c.GetType().GetField("dusmanoku") is FieldInfo shot)
        {
            shot.SetValue(c, arrow);
            Transform from = Obj("dusmanokbelir", unit.transform).transform;
            from.eulerAngles = new Vector3(-90f, 0f, 0f);
            c.GetType().GetField("dusmanokbelir").SetValue(c, from);
            c.GetType().GetField("siklik").SetValue(c, 2f);
        }
        return unit;
    }

    /// <summary>The script of level n: level00, level01, Level02 ... Level50.</summary>
    public static Type LevelScript(int n) => typeof(GameMaster).Assembly.GetTypes()
        .First(t => string.Equals(t.Name, "Level" + n.ToString("00"), StringComparison.OrdinalIgnoreCase));

    static void BuildRun()
    {
        Sound();
        Add<Camera>("Main Camera", tag: "MainCamera");
        oyunkontrol game = Add<oyunkontrol>("oyunkontrol", tag: "GameController");
        Add<scrollBG>("Zemin", tag: "zemin");
        Add<gunes>("Gunes", tag: "isik");
        // Rivers that the levels call in: each moves down the road and takes the ground's tint
        nehirbagci rivers = Add<nehirbagci>("Nehirler", tag: "nehirci");
        rivers.nehirler = Enumerable.Range(0, 50).Select(i => Add<nehiryuru>("Nehir" + i, rivers.transform, active: false).gameObject).ToArray();
        foreach (GameObject river in rivers.nehirler) river.AddComponent<nehirrenk>();
        Road road = Add<Road>("Road");
        road.shutter = Obj("CollectShutter", road.transform, "collectshutter");
        road.bounds = Add<yokedensinir>("Bounds", road.transform).gameObject;

        // The player: horse and rider, steered by the stick of the chosen control layout
        PlayerControl player = Add<PlayerControl>("Oyuncu", tag: "oyuncu");
        player.runSpeed = 5f;
        player.breakSpeed = 1f;
        player.egim = 2f;
        player.sinir = new Sinir { xMin = -4f, xMax = 4f, zMin = -2f, zMax = 8f };
        Obj("At", player.transform, "atkafa");
        Obj("Okcu", player.transform, "otkafa");
        Obj("Sensor", player.transform, "sensor");
        // The lance and the side blades, shown when bought; they hit what they touch
        mizrakscr lance = Add<mizrakscr>("Mizrak", player.transform, "mizrak", false);
        lance.mizrakmi = true;
        lance.miznok = player.transform;
        player.mizrak = lance.gameObject;
        player.SideBlades = Add<mizrakscr>("SideBlades", player.transform, "mizrak", false).gameObject;
        player.SideBlades.GetComponent<mizrakscr>().miznok = player.transform;
        player.Atisbelir = Obj("Atisbelir", player.transform).transform;
        player.Atisbelir.eulerAngles = new Vector3(90f, 0f, 0f);
        game.pc = player;

        // What the player throws: arrow, rocket, grenade and the horn's blast
        firlaticioyuncu arrow = Prefab<firlaticioyuncu>("Ok");
        arrow.tag = "ok";
        arrow.kuvvet = 30f;
        firlaticiroket rocket = Prefab<firlaticiroket>("Roket");
        rocket.tag = "ok";
        rocket.kuvvet = 20f;
        player.atis = new[] { arrow.gameObject, rocket.gameObject, Prefab<grenade_ctrl>("Grenade").gameObject, Prefab<hornblast_Ctrl>("Horn").gameObject };

        // HUD: three control layouts, each a stick and a fire button; the belt
        Transform hud = Obj("AnaCanvas", tag: "anacanvas").transform;
        player.joysticks = new GameObject[3];
        player.atesalanlari = new GameObject[3];
        player.dokunekran = new dokunmatikekran[3];
        player.atesbuton = new Atesbutonu[3];
        for (int i = 0; i < 3; i++)
        {
            player.dokunekran[i] = Add<dokunmatikekran>("Stick" + i, hud);
            player.dokunekran[i].dampener = 0.2f;
            player.joysticks[i] = player.dokunekran[i].gameObject;
            player.atesbuton[i] = Add<Atesbutonu>("Fire" + i, hud);
            player.atesalanlari[i] = player.atesbuton[i].gameObject;
        }
        Add<UI_UtilBelt>("Belt", hud);
        // The repair offer shows only when the code makes it
        game.repairpanel = Obj("repairpanel", hud, active: false);
        game.repairtext = Obj("repairtext", hud, active: false);

        // Gems come down the road in fives; power-ups one at a time
        summoner gems = Add<summoner>("Gems");
        for (int i = 0; i < gems.allcols.Length; i++) gems.allcols[i] = Add<collectcont>("Gem" + i, gems.transform, "ganimet", false).gameObject;
        summoner_joy joy = Add<summoner_joy>("PowerUps");
        string[] powerUps = { "ok3lu", "ok5li", "okhizli", "mizrak", "ghost", "fire", "kalkan", "can", "silver" };
        for (int i = 0; i < joy.allcols.Length; i++)
        {
            toplanabilenler p = Add<toplanabilenler>(powerUps[i], joy.transform, "ganimet", false);
            p.ismi = powerUps[i];
            joy.allcols[i] = p.gameObject;
        }

        // Levels 0 to 50: the level's flag settings (sancak) and its own script, tagged Level
        // What the levels send down the road: enemies, friends, obstacles, loot and scenery
        GameObject enemyArrow = Prefab<firlaticidusman>("DusmanOku").gameObject;
        enemyArrow.tag = "dusmanok";
        enemyArrow.GetComponent<firlaticidusman>().kuvvet = 20f;
        GameObject[] enemies = new[] { typeof(PiyadeKosan), typeof(OkcuTek), typeof(PiyadeSabit), typeof(OkcuSiperli), typeof(SovalyeKosan),
            typeof(okcu_caprazci), typeof(SuvariModuler), typeof(EskiyaModuler), typeof(dusmansipahi), typeof(Dusman_Kurt_Sc),
            typeof(DusmanOrdoDracul), typeof(okcuarabali), typeof(PiyadeGrubu), typeof(DostSipahiEngel), typeof(KesisWalker) }
            .Select(t => Unit(t, "dusman", enemyArrow)).ToArray();
        // The shielded archer scores as the lone archer does
        enemies[3].GetComponent<OkcuSiperli>().puan = 20;
        GameObject[] obstacles = new[] { typeof(engelyuru), typeof(engelobjerotator), typeof(engelNehirkacirici), typeof(mancinikkontrol),
            typeof(yagcevirmekontrol), typeof(okcuaraba), typeof(arabasummoner), typeof(oktutucu), typeof(oktutucugiray), typeof(adamtutucugiray) }
            .Select(t => Unit(t, "engel", enemyArrow)).ToArray();
        GameObject[] loot = { Unit(typeof(collectTreasure), "ganimet", enemyArrow) };
        loot[0].GetComponent<collectTreasure>().ismi = "ganimet";
        GameObject[] scenery = new[] { typeof(ormanyolu), typeof(oskampyol), typeof(dekorcuOrmanYol), typeof(Agac_Moduler), typeof(agacboyutcusu),
            typeof(modulerTertipli), typeof(billboarder), typeof(tuccarrotator), typeof(dekortexture), typeof(costurscript), typeof(Sancakilk),
            typeof(sancakbelirleyici), typeof(girayanticheat), typeof(jenerikyuru), typeof(demoyuru), typeof(splasher),
            typeof(gerisayici), typeof(rihtimexitci), typeof(ucurumdipyuru), typeof(NehirKompleks) }.Select(t => Unit(t, "Untagged", enemyArrow)).ToArray();
        Dictionary<string, GameObject[]> pools = new Dictionary<string, GameObject[]>
        {
            ["dusmanlar"] = enemies, ["engeller"] = obstacles, ["tehlikeler"] = obstacles, ["ganimet"] = loot, ["hediyeler"] = loot,
            ["yanlar"] = scenery, ["buyukler"] = scenery, ["buyuk"] = scenery,
            ["helena"] = new[] { Unit(typeof(helenascr), "Untagged", enemyArrow) },
        };

        // The win zone comes down the road; the player's touch wins the level
        GameObject winzone = Prefab<engelyuru>("WinZone").gameObject;
        winzone.tag = "winzone";
        winzone.AddComponent<windestroyer>();
        winzone.transform.position = new Vector3(0f, 0f, 55f);
        GameObject LevelPrefab(string name, Type type, int n)
        {
            GameObject level = Prefab<sancak>(name).gameObject;
            level.tag = "Level";
            Component script = level.AddComponent(type);
            script.GetType().GetField("winzone")?.SetValue(script, winzone);
            foreach (FieldInfo f in type.GetFields().Where(f => pools.ContainsKey(f.Name)))
            {
                GameObject[] pool = pools[f.Name];
                if (f.FieldType == typeof(GameObject)) f.SetValue(script, pool[n % pool.Length]);
                else if (f.FieldType == typeof(GameObject[]))
                    f.SetValue(script, Enumerable.Range(0, ((GameObject[])f.GetValue(script))?.Length ?? PlaceholderArrayLength)
                        .Select(i => pool[(n + i) % pool.Length]).ToArray());
            }
            return level;
        }
        game.levellar = Enumerable.Range(0, 51).Select(n => LevelPrefab("Level" + n.ToString("00"), LevelScript(n), n)).ToArray();
        // Vlad rides in level 46 until ten hits bring him down
        Add<vladshooter>("Vlad", game.levellar[46].transform);
        // The arena trial: a level that no menu starts
        game.arenatrial = LevelPrefab("ArenaTrial", typeof(LevelArenaTrial), 51);
        // The first level's tutorial: its cards, off until shown, and the gems to pick up and stars to shoot that it sends
        Tutorial_Oyun tutorial = Add<Tutorial_Oyun>("TutorialCanvas", game.levellar[0].transform);
        game.levellar[0].GetComponent<level00>().TutorialCanvas = tutorial.GetComponent<Canvas>();
        foreach (FieldInfo card in typeof(Tutorial_Oyun).GetFields().Where(f => f.Name.StartsWith("Tutor_")))
            card.SetValue(tutorial, Obj(card.Name, tutorial.transform, active: false));
        tutorial.pozisyondeger = winzone.transform.position;
        toplanabilenler gem = Prefab<toplanabilenler>("mucevher");
        gem.tag = "ganimet";
        gem.ismi = "mucevher";
        tutorial.mucevher = gem.gameObject;
        starhitsensor star = Prefab<starhitsensor>("yildiz");
        star.okyeefekt = Obj("okyeefekt", star.transform);
        tutorial.yildiz = star.gameObject;

        // The cheat machine: adds nothing to a run, brings what it is asked for, sets the next run's level
        hilemakinasi cheats = Add<hilemakinasi>("hilemakinasi");
        cheats.win = winzone;
        cheats.ganimet = loot[0];

        // Results screen, news banner and story, instantiated when asked for
        GameEndController end = Prefab<GameEndController>("EndCanvas");
        end.tag = "chestreturner";
        end.EndFXStars = Stars("EndFXStars", end.transform);
        end.EndFXStars_nodelay = Stars("EndFXStars_nodelay", end.transform);
        end.EndFXStars_lose = Stars("EndFXStars_lose", end.transform);
        end.chestopener = Prefab<chestopener>("ChestOpener").gameObject;
        end.hikaye = StoryPrefab();
        game.EndCanvas = end.gameObject;
        game.haberci = NewsPrefab<habercontrol>();
        habercontrol news = game.haberci.GetComponentInChildren<habercontrol>();
        news.ebeynen = news.GetComponent<Text>();

        Finish();
    }
}
