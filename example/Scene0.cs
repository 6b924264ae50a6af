/*
 * Builds scene 0 entirely in code: it creates GameObjects with their components and fills their
 * public fields with references to one another. `New`, `UI`, `Collider` and `Body` make objects
 * and physics parts. `Assets` makes arrays of named placeholder assets, and the local `Select`
 * fills arrays in place by index. `Build` creates objects roughly from sound and ball outward to
 * stairs and UI. It then links the central `GameState`, `GameController` and `DestroyBall`
 * references last, once every target exists. `FirstPosition` and `Stair` build the two repeated
 * trigger-and-pieces shapes.
 */
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene 0 as its scene file would hold it: the objects, their components, inspector values and
/// references. Art and audio are blank placeholders; templates are inactive objects.
/// </summary>
public static class Scene0
{
    public const int GoodsCount = 28;
    public const int GoodsPrice = 50;

    /// <summary>
    /// The parent is set before the local position, so x and y are relative to the parent, or to
    /// the world when the parent is null. Activity is set last, so a template is fully built before
    /// it is hidden.
    /// </summary>
    static GameObject New(string name, Transform parent = null, float x = 0, float y = 0, bool active = true, params Type[] components)
    {
        var go = new GameObject(name, components);
        go.transform.SetParent(parent);
        go.transform.localPosition = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Every UI object gets a RectTransform and sits at its parent's origin.
    /// </summary>
    static GameObject UI(string name, Transform parent, bool active = true) => New(name, parent, 0, 0, active, typeof(RectTransform));

    static T Collider<T>(GameObject go, bool isTrigger) where T : Collider2D
    {
        var collider = go.AddComponent<T>();
        collider.isTrigger = isTrigger;
        return collider;
    }

    static Rigidbody2D Body(GameObject go, RigidbodyConstraints2D constraints = RigidbodyConstraints2D.None)
    {
        var body = go.AddComponent<Rigidbody2D>();
        body.constraints = constraints;
        return body;
    }

    static AudioClip Clip(string name) => new AudioClip { name = name };

    /// <summary>
    /// Each element is a new T named by index; for example, ("Piano", 7) gives "Piano 0" to "Piano
    /// 6".
    /// </summary>
    static T[] Assets<T>(string name, int count) where T : UnityEngine.Object, new() =>
        new T[count].Select((_, i) => new T { name = name + " " + i });

    /// <summary>
    /// Overwrites the array it is given and returns that same array, so the result can be assigned
    /// straight to array fields. `f` receives the old element and its index.
    /// </summary>
    static T[] Select<T>(this T[] items, Func<T, int, T> f)
    {
        for (int i = 0; i < items.Length; i++) items[i] = f(items[i], i);
        return items;
    }

    static Text Label(string name, Transform parent, string text)
    {
        var label = UI(name, parent).AddComponent<Text>();
        label.text = text;
        return label;
    }

    public static void Build()
    {
        // `GameState`, `GameData`, `GameController` and `Keep60Fps` all live on one object.
        var gameManager = New("GameManager");
        var gameState = gameManager.AddComponent<GameState>();
        gameManager.AddComponent<GameData>();
        var gameController = gameManager.AddComponent<GameController>();
        gameManager.AddComponent<Keep60Fps>();

        var piano = New("Piano", null, 0, 0, true, typeof(AudioSource));
        var soundController = piano.AddComponent<SoundController>();
        soundController.pianoSoundList = Assets<AudioClip>("Piano", 7);
        soundController.FuncSoundList = new AudioClip[0];
        var singleSound = New("SingleSound", null, 0, 0, true, typeof(AudioSource)).AddComponent<SinglePlayASoundController>();
        singleSound.ChangeColorClip = Clip("ChangeColor");
        singleSound.NewRecordClip = Clip("NewRecord");
        singleSound.GetGoldClip = Clip("GetGold");
        singleSound.TimeClockClip = Clip("TimeClock");
        singleSound.FailClip = Clip("Fail");
        var bgm = New("BGM", null, 0, 0, true, typeof(AudioSource)).AddComponent<BGMController>();
        bgm.BGM = Assets<AudioClip>("BGM", 3);

        // The input loop looks the ball up by the name "Ball". Its solid circle collider and
        // unconstrained body make it the one dynamic object here.
        var ball = New("Ball", null, 0, 1);
        ball.tag = "Ball";
        Collider<CircleCollider2D>(ball, false);
        Body(ball);
        ball.AddComponent<MeshRenderer>();
        var player = ball.AddComponent<PlayerController>();
        player.SoundController_Ref = soundController;
        // One material per shop item, so `GameState.BallAppearanceIndex` can range over 0 to 27.
        ball.AddComponent<PlayerAppearanceController>().BallMaterials = Assets<Material>("Ball", GoodsCount);
        ball.AddComponent<GetTimeForFinishFloor>();
        player.BallBottom = New("BallBottom", ball.transform, 0, -0.5f);
        var tail = New("Tail", ball.transform, 0, 0, true, typeof(ParticleSystem), typeof(ParticleSystemRenderer)).AddComponent<particalColourChange>();
        // Colours ramp red up and green down by index; for example, i = 7 gives (0.25, 0.75, 0.5).
        tail.ParticalTailArray = new Color[GoodsCount].Select((c, i) => new Color(i / (float)GoodsCount, 1 - i / (float)GoodsCount, 0.5f));
        tail.forNormalPartcalTail = new Material { name = "Tail" };
        tail.ForBlackBallParticalTail = new Material { name = "BlackBallTail" };

        // The three bars below are children of the camera and follow it. With the camera at y 1,
        // they sit at world y -5, -6 and -7. Stairs are removed first, then the death trigger is
        // met, and the solid DestroyBall collider is last.
        var cameraRoot = New("Camera");
        var mainCamera = New("Main Camera", cameraRoot.transform, 0, 1);
        mainCamera.AddComponent<FlollowBall>().Ball = ball;
        var destroyStairsBar = New("DestroyStairsBar", mainCamera.transform, 0, -6);
        Collider<BoxCollider2D>(destroyStairsBar, true);
        var deathBoundary = New("DeathBoundary", mainCamera.transform, 0, -7);
        Collider<BoxCollider2D>(deathBoundary, true);
        deathBoundary.AddComponent<DeathBoundaryReporter>();
        deathBoundary.AddComponent<DectiveDeathForPlayer>().SinglePlayASoundController_Ref = singleSound;
        var destroyBall = New("DestroyBall", mainCamera.transform, 0, -8);
        Collider<BoxCollider2D>(destroyBall, false);

        // The walls stand at x -3 and 3, and each tag equals its name.
        foreach (var (wallName, x) in new[] { ("LeftWall", -3f), ("RightWall", 3f) })
        {
            var wall = New(wallName, null, x);
            wall.tag = wallName;
            Collider<BoxCollider2D>(wall, true);
        }

        var background = New("Background");
        var backgroundMoving = background.AddComponent<BackGroundMovingController>();
        backgroundMoving.Camera = mainCamera;
        backgroundMoving.ball = ball;
        var backgroundController = background.AddComponent<BackGroundController>();
        // There are two lights and three background sprites that start fully transparent. Each
        // background's fade component points at its own SpriteRenderer.
        backgroundController.lightGroup = new[] { New("Light 0", background.transform, 0, 0, true, typeof(Light)), New("Light 1", background.transform, 0, 0, true, typeof(Light)) };
        backgroundController.BackgroudGroup = new GameObject[3].Select((_, i) =>
        {
            var picture = New("Background " + i, background.transform, 0, 0, true, typeof(SpriteRenderer));
            picture.GetComponent<SpriteRenderer>().color = new Color(0, 0, 0, 0);
            picture.AddComponent<BackGroundControllerForEveryone>().sprite = picture.GetComponent<SpriteRenderer>();
            return picture;
        });
        backgroundController.LightColourGroup = new[] { new Color(1, 0.8f, 0.6f), new Color(0.6f, 0.8f, 1), new Color(0.8f, 1, 0.6f) };
        backgroundController.SinglePlayASoundController_Ref = singleSound;
        backgroundController.FadeDuration = 1f;
        New("BcPartical", background.transform, 0, -3).AddComponent<BcParticalController>();

        // The revive template stays inactive. `GameController.ReviveForBall` copies it to the
        // revive height and activates the copy.
        var revive = New("TheFirstPos Prefab For Revive", null, 0, 0, false);
        var reviveController = revive.AddComponent<TheFirsPosPrefabController>();
        FirstPosition(revive, reviveController, "Stair");

        // Both the first position and the revive template share the revive template's controller
        // as their `TheFirsPosPrefabController_Ref`.
        var firstPos = New("TheFirstPos");
        firstPos.AddComponent<TheFirstPosController>();
        FirstPosition(firstPos, reviveController, "FirstStair").AddComponent<FirstStairMovement>();

        // The inactive gold star template: the visible Star child is active, while Partical and
        // PlugTwo start hidden.
        var goldStar = New("GoldStar", null, 0, 0, false);
        Collider<CircleCollider2D>(goldStar, true);
        var goldStarController = goldStar.AddComponent<GoldStarController>();
        goldStarController.SinglePlayASoundController_Ref = singleSound;
        goldStarController.goldStar = New("Star", goldStar.transform, 0, 0, true, typeof(SpriteRenderer));
        goldStarController.Partical = New("Partical", goldStar.transform, 0, 0, false, typeof(ParticleSystem));
        goldStarController.plugTwo = New("PlugTwo", goldStar.transform, 0, 0, false, typeof(SpriteRenderer));
        goldStarController.plugTwo.AddComponent<GoldStarPlugTwoFade>().camera = mainCamera;

        // Three inactive templates sit at x -1, 1 and 0 with 2, 0 and 3 extra pieces.
        // `StairsCreator` copies each template at its own x, so these values choose the column.
        var plainStair = Stair("Stair Plain", -1, reviveController, goldStar, 2);
        // `StairsParts` is the same array object as `TrigerController.AllObject`, not a copy.
        var stairParts = plainStair.AddComponent<ChoseAStairlForLv00>();
        stairParts.StairsTpye = 3;
        stairParts.StairsParts = plainStair.GetComponent<TrigerController>().AllObject;
        var wallStair = Stair("Stair With Wall", 1, reviveController, goldStar, 0);
        // The wall starts at local (1, 1). `MoveToNextPosOrNotForRevive` slides it to (-1, 1) over
        // `MoveDuration`.
        var movableWall = New("MovableWall", wallStair.transform, 1, 1, true, typeof(MeshRenderer));
        Collider<BoxCollider2D>(movableWall, false);
        var wallController = movableWall.AddComponent<MoveAbleWallController>();
        wallController.isMoveToNextPos = true;
        wallController.NextPos = new Vector3(-1, 1, 0);
        wallStair.GetComponent<StairController>().isIncludeAMovableWall = true;
        wallStair.GetComponent<StairController>().MoveAbleWall = movableWall;
        var splitStair = Stair("Stair Split", 0, reviveController, goldStar, 3);
        splitStair.GetComponent<TrigerController>().isSepStairs = true;

        var stairs = New("Stairs");
        var stairsCreator = stairs.AddComponent<StairsCreator>();
        // `StairsCreator` starts stacking floors from this object's height.
        stairsCreator.TheFirstPos = firstPos;
        stairsCreator.BackGroundController_Ref = backgroundController;
        var floorPreGroup = stairsCreator.FloorPreGroupController_Ref = stairs.AddComponent<FloorPreGroupController>();
        var templates = new[] { plainStair, wallStair, splitStair };
        // Each pattern controller is both stored in `FloorPreGroupController` and collected here
        // for the reflection fill below.
        var patternControllers = new MonoBehaviour[]
        {
            floorPreGroup.StairsPatternLv00Controller_Ref = stairs.AddComponent<StairsPatternLv00Controller>(),
            floorPreGroup.StairPatternLv00A1Controller_Ref = stairs.AddComponent<StairPatternLv00A1Controller>(),
            floorPreGroup.StairsPatternLv01Controller_Ref = stairs.AddComponent<StairsPatternLv01Controller>(),
            floorPreGroup.StairsPatternLv02Controller_Ref = stairs.AddComponent<StairsPatternLv02Controller>(),
            floorPreGroup.StairsPatternLv03Controller_Ref = stairs.AddComponent<StairsPatternLv03Controller>(),
        };
        // The counter runs across all fields of all five controllers, so each field gets a
        // different rotation of the three templates.
        int patternNumber = 0;
        foreach (MonoBehaviour patternController in patternControllers)
            foreach (FieldInfo field in patternController.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            {
                patternNumber++;
                // The lambda reads `patternNumber` while `Select` runs in this same iteration. The
                // 1st field gets wall, split, plain; the 2nd gets split, plain, wall; the 3rd gets
                // plain, wall, split. Every public field declared on these types must accept a
                // GameObject[].
                field.SetValue(patternController, new GameObject[3].Select((_, i) => templates[(patternNumber + i) % 3]));
            }
        var destroyStairs = destroyStairsBar.AddComponent<DestroyStairsBar>();
        destroyStairs.stairCreator_Ref = stairsCreator;
        destroyStairs.TheFirsPosPrefabController_Ref = reviveController;

        // The halo maker follows the ball's transform. Each halo template grows to scale 3 and its
        // kill time equals its grow time: slow 1.5 s, mid 1 s, fast 0.5 s.
        var halo = New("Halo");
        var haloMaker = halo.AddComponent<HaloMaker>();
        haloMaker.GoalPos = ball.transform;
        GameObject HaloTemplate(string name, float duration)
        {
            var template = New(name, halo.transform, 0, 0, false, typeof(SpriteRenderer));
            var effect = template.AddComponent<haloEffectController>();
            effect.BecomeBigDuration = duration;
            effect.KillSelfTime = duration;
            effect.GoalScale = 3;
            return template;
        }
        haloMaker.slowHalo = HaloTemplate("SlowHalo", 1.5f);
        haloMaker.fastHalo = HaloTemplate("FastHalo", 0.5f);
        haloMaker.midHalo = HaloTemplate("MidHalo", 1f);

        // A plain object used only as the parent of the UI below.
        var canvas = New("Canvas").transform;
        var logo = UI("Logo", canvas);
        logo.AddComponent<Image>();
        // The logo's fade controller is given (0, 3, 0) as its end position.
        logo.AddComponent<LogoFadeController>().endPos = new Vector3(0, 3, 0);
        var blackMask = UI("BlackMask", canvas);
        blackMask.AddComponent<Image>().color = new Color(0, 0, 0);
        // TouchToGo and TouchToJump both start hidden. The black mask's fade holds TouchToGo, and
        // TouchToGo's controller holds TouchToJump.
        var touchToGo = UI("TouchToGo", canvas, false);
        blackMask.AddComponent<BlackMaskFading>().TouchToGO = touchToGo;
        touchToGo.AddComponent<Button>();
        var touchToJump = UI("TouchToJump", canvas, false);
        touchToJump.AddComponent<Button>();
        touchToGo.AddComponent<TouchToGoButtonController>().TouchToJumpButton = touchToJump;
        var goldStarCount = Label("GoldStarCount", canvas, "");
        goldStarCount.gameObject.AddComponent<theGoldStarCountText>().countText = goldStarCount;

        // ShopButton and CloseShop both target the inactive shop. Only CloseShop has `isOpen` set
        // to false.
        var shop = UI("Shop", canvas, false);
        var openShop = UI("ShopButton", canvas).AddComponent<CloseOrOpenTheUIMenu>();
        openShop.TargetObject = shop;
        var closeShop = UI("CloseShop", shop.transform).AddComponent<CloseOrOpenTheUIMenu>();
        closeShop.TargetObject = shop;
        closeShop.isOpen = false;
        var goods = shop.AddComponent<GoodsController>();
        // This array must be filled before the buy buttons, because each buy button reads
        // `goods.afterButton[i]` while it is built.
        goods.afterButton = new GameObject[GoodsCount].Select((_, i) =>
        {
            var select = UI("Select " + i, shop.transform);
            select.AddComponent<Button>();
            select.AddComponent<AfterGoodsButtonController>().thisGoodsId = i;
            return select;
        });
        goods.beforeButton = new GameObject[GoodsCount].Select((_, i) =>
        {
            var buy = UI("Buy " + i, shop.transform);
            buy.AddComponent<Button>();
            var buyButton = buy.AddComponent<BuyAGoodButton>();
            buyButton.ThisGoodsId = i;
            // Every item has the same price, `GoodsPrice` (50).
            buyButton.NeedToComsumeGoldStar = GoodsPrice;
            buyButton.afterButton = goods.afterButton[i];
            buyButton.SinglePlayASoundController_Ref = singleSound;
            return buy;
        });

        // The continue panel starts hidden; `GameController.Update` shows it only in the
        // WaitToContinue state. Its countdown label starts at "5" and the best score label at "0".
        var waitToContinue = UI("WaitToContinueUI", canvas, false);
        var buttonMore = UI("ButtonMore50", waitToContinue.transform);
        buttonMore.AddComponent<Button>();
        buttonMore.AddComponent<ContiuneButtonBreath>();
        var buttonLess = UI("ButtonLess50", waitToContinue.transform);
        buttonLess.AddComponent<Button>();
        var timeCount = Label("TimeCount", waitToContinue.transform, "5");
        var bestText = Label("BestText", waitToContinue.transform, "0");
        bestText.gameObject.AddComponent<BestScoreSepEffects>().SinglePlayASoundController_Ref = singleSound;
        var continueText = Label("ContinueText", waitToContinue.transform, "Continue?");
        continueText.gameObject.AddComponent<UpdateLanguageControllerForContinue>().continueText = continueText;
        // NoContinue here and Restart in the game-over panel both use `AllButtonController`.
        UI("NoContinue", waitToContinue.transform).AddComponent<AllButtonController>();
        var waitToContinueController = waitToContinue.AddComponent<WaitToContinueUIController>();
        waitToContinueController.ButtonMore50Button = buttonMore;
        waitToContinueController.ButtonLess50Button = buttonLess;
        waitToContinueController.timeCountTextUI = timeCount;
        waitToContinueController.TheBestTextUI = bestText;
        waitToContinueController.theBestTextObj = bestText.gameObject;
        waitToContinueController.SinglePlayASoundController_Ref = singleSound;
        // This is the same AudioSource that `SinglePlayASoundController` plays its effects
        // through.
        waitToContinueController.NewRecorderSound = singleSound.GetComponent<AudioSource>();
        var continueButtonOver = waitToContinue.AddComponent<ContiuneButtonOver>();
        continueButtonOver.timeCountTextUI = timeCount;
        continueButtonOver.SinglePlayASoundController_Ref = singleSound;
        continueButtonOver.ButtonMore = buttonMore;
        continueButtonOver.ButtonLess = buttonLess;

        var gameOver = UI("GameOverUI", canvas, false);
        UI("Restart", gameOver.transform).AddComponent<AllButtonController>();
        var restartText = Label("RestartText", gameOver.transform, "RESTART");
        restartText.gameObject.AddComponent<UpdateLanguageControllerForRestart>().resetText = restartText;

        // These cross-links are set last because they point into objects built across the whole
        // method.
        gameState.PlayerController_Ref = player;
        gameState.StairsCreator_Ref = stairsCreator;
        gameController.WaitToContinueUI = waitToContinue;
        gameController.GameOverUI = gameOver;
        gameController.TheFirsPosPrefabForRevive = revive;
        gameController.Ball = ball;
        gameController.BGMController_Ref = bgm;
        var destroyBallController = destroyBall.AddComponent<DestroyBall>();
        destroyBallController.WaitToContinueUI = waitToContinue;
        destroyBallController.BGMController_Ref = bgm;
    }

    /// <summary>A trigger that drops a step when the ball leaves it: the first position and its revive template.</summary>
    static GameObject FirstPosition(GameObject position, TheFirsPosPrefabController reviveController, string stepName)
    {
        // The position is a frozen trigger box. Its solid, frozen step child sits at the same
        // origin and is the only entry in `AllObject`. The step is returned so the caller can add
        // more components to it.
        Collider<BoxCollider2D>(position, true);
        Body(position, RigidbodyConstraints2D.FreezeAll);
        var step = New(stepName, position.transform);
        Collider<BoxCollider2D>(step, false);
        Body(step, RigidbodyConstraints2D.FreezeAll);
        var triger = position.AddComponent<TrigerController>();
        triger.AllObject = new[] { step };
        triger.TheFirsPosPrefabController_Ref = reviveController;
        return step;
    }

    /// <summary>A stair template: the floor and the given number of other pieces, a walk position and a gold star creator.</summary>
    static GameObject Stair(string name, float x, TheFirsPosPrefabController reviveController, GameObject goldStar, int otherPieces)
    {
        // The stair root is inactive and tagged "Stair". It is a frozen trigger, and its
        // `BallWalkPos` sits 0.5 above it.
        var stair = New(name, null, x, 0, false);
        stair.tag = "Stair";
        Collider<BoxCollider2D>(stair, true);
        Body(stair, RigidbodyConstraints2D.FreezeAll);
        var stairController = stair.AddComponent<StairController>();
        stairController.BallWalkPos = New("BallWalkPos", stair.transform, 0, 0.5f);
        var triger = stair.AddComponent<TrigerController>();
        triger.TheFirsPosPrefabController_Ref = reviveController;
        // Index 0 is the floor, and the pieces are spaced 0.5 along x; for example, otherPieces =
        // 2 gives x 0, 0.5 and 1.
        triger.AllObject = new GameObject[otherPieces + 1].Select((_, i) =>
        {
            var piece = New(i == 0 ? "Floor" : "Piece " + i, stair.transform, i * 0.5f, 0);
            Collider<BoxCollider2D>(piece, false);
            Body(piece, RigidbodyConstraints2D.FreezeAll);
            return piece;
        });
        // Only the first piece is tagged "Floor", and its `FloorController` points at the stair's
        // `BallWalkPos`.
        var floor = triger.AllObject[0];
        floor.tag = "Floor";
        floor.AddComponent<FloorController>().StairsFLoorPos = stairController.BallWalkPos;
        floor.AddComponent<StairsFloorController>();

        // The creator and both sides start inactive, 1 above the stair with sides at ±0.5. Both
        // sides point at the same gold star template.
        var goldStarCreator = New("GoldStarCreator", stair.transform, 0, 1, false);
        var bothGold = goldStarCreator.AddComponent<BothGoldCreatorController>();
        bothGold.leftGold = New("Left", goldStarCreator.transform, -0.5f, 0, false);
        bothGold.RightGold = New("Right", goldStarCreator.transform, 0.5f, 0, false);
        foreach (var side in new[] { bothGold.leftGold, bothGold.RightGold }) side.AddComponent<GoldPosController>().goldStar = goldStar;
        stairController.GoldStarCreator = goldStarCreator;
        return stair;
    }
}
