/*
 * Builds each scene's object tree in code and wires the components to one another. Register hands
 * the three builders to PlayerLoop under the names the scene director loads. Each builder creates
 * nodes, adds components, sets their serialized fields through Set by reflection, and binds button
 * clicks to component methods. A component is created before any button that calls it, since a
 * method group needs its instance, and each controller is added last, once every part it is given
 * exists.
 */
using System;
using System.Reflection;
using Spine.Unity;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds in code what the scene files would hold, as the engine's loader does.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // These names must match the ones the director passes to SceneManager.LoadScene.
        PlayerLoop.RegisterScene("Main", BuildMain);
        PlayerLoop.RegisterScene("Store", BuildStore);
        PlayerLoop.RegisterScene("PrizeMachine", BuildPrizeMachine);
    }

    /// <summary>
    /// Sets a component's serialized fields, given as name, value pairs.
    /// </summary>
    public static T Set<T>(T component, params object[] fields) where T : Component
    {
        // Fields come in name, value pairs, so an even count is needed; fields[i + 1] is read for
        // every even i.
        for (int i = 0; i < fields.Length; i += 2)
        {
            // GetField finds fields declared on the component's own type and public inherited
            // ones, but not private fields of a base class; an unknown name gives null, so
            // SetValue then throws, and a value of the wrong type also throws.
            component.GetType().GetField((string)fields[i], BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(component, fields[i + 1]);
        }

        return component;
    }

    public static T Add<T>(GameObject node, params object[] fields) where T : Component
    {
        return Set(node.AddComponent<T>(), fields);
    }

    private static GameObject Node(string name, GameObject parent, bool active = true)
    {
        var node = new GameObject(name);
        // A null parent makes the node a root.
        node.transform.SetParent(parent?.transform);
        // Nodes built inactive, like the two offers, stay out of Click and Show until something
        // activates them.
        node.SetActive(active);
        return node;
    }

    private static GameObject Button(string name, GameObject parent, Action onClick)
    {
        GameObject node = Node(name, parent);
        node.AddComponent<Button>().onClick.AddListener(onClick);
        return node;
    }

    private static CustomFontText Text(string name, GameObject parent)
    {
        return Node(name, parent).AddComponent<CustomFontText>();
    }

    private static BaseCanvasAnimation Animation(GameObject node)
    {
        return node.AddComponent<BaseCanvasAnimation>();
    }

    private static AnimationCurve Curve(params float[] values)
    {
        var keys = new Keyframe[values.Length];

        for (int i = 0; i < values.Length; i++)
        {
            // Keys are spaced evenly from time 0 to 1: Curve(1, 1.15, 1) puts 1 at 0, 1.15 at 0.5
            // and 1 at 1; at least two values are needed, or the division is by zero.
            keys[i] = new Keyframe((float)i / (values.Length - 1), values[i]);
        }

        return new AnimationCurve(keys);
    }

    private static GameObject Canvas(out CanvasScaler scaler, out SceneRatioAdjuster ratioAdjuster)
    {
        GameObject canvas = Node("Canvas", null);
        scaler = canvas.AddComponent<CanvasScaler>();
        // A portrait reference resolution; SceneRatioAdjuster compares the screen's ratio with it.
        scaler.referenceResolution = new Vector2(1080, 1920);
        ratioAdjuster = Add<SceneRatioAdjuster>(canvas, "canvasScaler", scaler);
        return canvas;
    }

    private static PlayerCharacterSkin Model(GameObject parent)
    {
        GameObject model = Node("Model", parent);
        return Add<PlayerCharacterSkin>(model, "skeletonAnimation", model.AddComponent<SkeletonAnimation>());
    }

    private static void BuildMain()
    {
        // Main's canvas is made without a scaler or ratio adjuster, unlike the canvases of the
        // other two scenes.
        GameObject canvas = Node("Canvas", null);

        GameObject store = Button("Store", canvas, () => UnityEngine.Object.FindObjectOfType<SceneDirector>().OpenStore());
        // A looping pulse from 1 to 1.15 times the start scale and back every 0.8 seconds, given
        // to StoreButtonBlink.
        Add<StoreButtonBlink>(store, "animation", Add<BaseCanvasAnimation>(store, "scaleCurve", Curve(1.0f, 1.15f, 1.0f), "duration", 0.8f, "loop", true));

        GameObject sfx = Node("SFX", canvas);
        Add<SFXButton>(sfx, "sfxOn", Node("SfxOn", sfx), "sfxOff", Node("SfxOff", sfx));

        GameObject offer = Node("RightOffer", canvas);
        VideoGift videoGift = Node("VideoGift", offer).AddComponent<VideoGift>();
        // Both simple offers start inactive, and each holds a child button that calls its own
        // OnButtonClick.
        RateMe rateMe = Node("RateMeOffer", offer, false).AddComponent<RateMe>();
        Button("RateMe", rateMe.gameObject, rateMe.OnButtonClick);
        Share share = Node("ShareOffer", offer, false).AddComponent<Share>();
        Button("Share", share.gameObject, share.OnButtonClick);
        Add<RightOfferInMainScene>(offer, "videoGift", videoGift, "simpleOffers", new SimpleOffer[] { rateMe, share });

        // The rotation curve runs 0 to 1 and is scaled by 90, so Evaluate returns 0 to 90; the
        // scale curve peaks at 1.3.
        Add<ShiningStarEffect>(Node("Star", canvas),
            "scaleCurve", new AnimationCurveScaled { curve = Curve(1.0f, 1.3f, 1.0f), scale = 1.0f },
            "rotationCurve", new AnimationCurveScaled { curve = Curve(0.0f, 1.0f), scale = 90.0f });
    }

    private static void BuildStore()
    {
        GameObject canvas = Canvas(out CanvasScaler scaler, out SceneRatioAdjuster ratioAdjuster);

        // The inactive root keeps the character template hidden from Click and Show;
        // CharactersScroll receives it as characterPrefab.
        GameObject prefabs = Node("Prefabs", null, false);
        GameObject prefab = Node("StoreCharacter", prefabs);
        StoreCharacter character = Add<StoreCharacter>(prefab, "characterModel", Model(prefab),
            "leftShadow", Node("LeftShadow", prefab), "rightShadow", Node("RightShadow", prefab));

        GameObject nextDraw = Node("NextDraw", canvas);
        GameObject bar = Node("Progressbar", nextDraw);
        NextDrawProgressbar progressbar = Add<NextDrawProgressbar>(bar, "progressBarFill", Node("Fill", bar).AddComponent<Image>(), "fillAmountText", Text("Coins", bar));
        GameObject draw = Node("Draw", nextDraw);
        NextDrawButton drawButton = Add<NextDrawButton>(draw, "button", draw.AddComponent<Button>(), "priceText", Text("Price", draw));
        // The draw click is bound here, once NextDrawButton exists, and runs whatever action that
        // button's Init stores.
        draw.GetComponent<Button>().onClick.AddListener(drawButton.OnDrawButtonClick);
        StoreNextDrawController nextDrawController = Add<StoreNextDrawController>(nextDraw, "progressbar", progressbar, "button", drawButton,
            "allCharactersUnlockedSkin", Node("AllUnlocked", nextDraw, false), "animation", Animation(nextDraw));

        GameObject carousel = Node("Carousel", canvas);
        GameObject holder = Node("Holder", carousel);
        GameObject scrollButtons = Node("ScrollButtons", carousel);
        ScrollButtons buttons = scrollButtons.AddComponent<ScrollButtons>();
        GameObject next = Button("Next", scrollButtons, buttons.OnNextButtonClick);
        GameObject previous = Button("Previous", scrollButtons, buttons.OnPreviousButtonClick);
        // The active and inactive skins are children of their own scroll buttons, so they are
        // created after the buttons and set afterwards.
        Set(buttons, "nextActiveSkin", Node("NextActive", next), "nextInactiveSkin", Node("NextInactive", next),
            "previousActiveSkin", Node("PreviousActive", previous), "previousInactiveSkin", Node("PreviousInactive", previous));
        CharactersScroll scroll = Add<CharactersScroll>(carousel, "canvasScaler", scaler, "holder", holder.transform, "characterPrefab", character,
            "scrollDuration", 0.4f, "changeCharacterCurve", Curve(0.0f, 1.0f), "buttons", buttons);

        GameObject customization = Node("Customization", canvas);
        CustomizationMenu customizationMenu = customization.AddComponent<CustomizationMenu>();
        // Each colour button gets its Image after the click binding, and that Image is what the
        // menu's field receives.
        Set(customizationMenu, "animation", Animation(customization),
            "bodyButton", Button("Body", customization, customizationMenu.SetNextBodyColor).AddComponent<Image>(),
            "wear1Button", Button("Wear1", customization, customizationMenu.SetNextWear1Color).AddComponent<Image>(),
            "wear2Button", Button("Wear2", customization, customizationMenu.SetNextWear2Color).AddComponent<Image>());

        GameObject buyPanel = Node("BuyPanel", canvas);
        StoreIAPPanel iapPanel = Add<StoreIAPPanel>(buyPanel, "animation", Animation(buyPanel), "loading", Node("Loading", buyPanel, false));
        Button("Buy", buyPanel, iapPanel.OnIAPButtonClick);

        GameObject likePanel = Node("LikePanel", canvas);
        CharacterForLikePanel characterForLikePanel = Add<CharacterForLikePanel>(likePanel, "animation", Animation(likePanel));
        Button("Like", likePanel, characterForLikePanel.OnLikeButtonClick);

        GameObject mascotName = Node("MascotName", canvas);
        GameObject reflectors = Node("Reflectors", canvas);
        // The controller is added last, on the canvas itself, and takes every part built above,
        // plus the ratio adjuster and an animation initializer for the canvas.
        StoreController controller = Add<StoreController>(canvas, "nextDrawController", nextDrawController, "scroll", scroll,
            "customizationController", customizationMenu, "iapPanel", iapPanel, "likePanel", characterForLikePanel,
            "reflectors", Add<ReflectorsManager>(reflectors, "lights", new[] { Node("LeftLight", reflectors), Node("RightLight", reflectors) }),
            "mascotNameAdjuster", Add<MascotNameAdjuster>(mascotName, "mascotName", mascotName.AddComponent<CustomFontText>()),
            "ratioAdjuster", ratioAdjuster, "canvasAnimations", canvas.AddComponent<SceneCanvasAnimationsInitializer>());
        // Back and Choose bind to the controller, so they can only be built after it.
        Button("Back", canvas, controller.OnBackButtonClick);
        Button("Choose", canvas, controller.OnChooseCharacterButtonClick);
    }

    private static void BuildPrizeMachine()
    {
        GameObject canvas = Canvas(out CanvasScaler scaler, out SceneRatioAdjuster ratioAdjuster);
        GameObject prizeMachine = Node("PrizeMachine", canvas);
        PrizeMachineController controller = Add<PrizeMachineController>(canvas,
            "prizeMachine", Add<PrizeMachine>(prizeMachine, "characterSkin", Model(prizeMachine)), "ratioAdjuster", ratioAdjuster);
        Button("Back", canvas, controller.OnBackButtonClick);
    }
}
