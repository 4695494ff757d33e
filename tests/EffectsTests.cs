/*
 * Exercises the small effect and debug behaviours one by one by stepping the host clock. The cases
 * cover water splashes, Ocean Brace making water solid, sky colours and water tint, rotators,
 * damage numbers, fading thoughts, the map camera, the debug panel, the boss-list and test-room
 * helpers, and a fighter's whiteout. Timed checks bracket each threshold with one step just before
 * it and one just after.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class EffectsTests : GameTest
{
    /// <summary>
    /// The splash template sits under an inactive Templates object, so the template itself stays
    /// inactive; SplashPlane gets it as its prefab, and its copy is later found under the player as
    /// Splash(Clone).
    /// </summary>
    static void MakeWater()
    {
        GameObject templates = new GameObject("Templates");
        templates.SetActive(false);
        GameObject splash = Child(templates, "Splash");
        splash.AddComponent<ParticleSystem>();
        GameObject water = new GameObject("Water");
        water.AddComponent<BoxCollider>().isTrigger = true;
        Set(water.AddComponent<SplashPlane>(), "splashPrefab", splash);
    }

    // Physics' part for a player who starts in the water: the enter message comes after Start and
    // before the first Update.
    class StartsInWater : MonoBehaviour
    {
        bool sent;

        void FixedUpdate()
        {
            // The flag makes the enter message go only once, on the first fixed step.
            if (!sent)
            {
                sent = true;
                Host.Send(GameObject.Find("Water"), "OnTriggerEnter", GameObject.Find("Player").GetComponent<Collider>());
            }
        }
    }

    [Fact]
    public void WaterSplashesOnEnteringAndWhileThePlayerMoves()
    {
        NewGame(0, () => { Level(); MakeWater(); new GameObject("Physics").AddComponent<StartsInWater>(); });
        GameObject water = Find("Water");
        Collider player = Find("Player").GetComponent<Collider>();
        ParticleSystem splash = player.transform.Find("Splash(Clone)").GetComponent<ParticleSystem>();
        Assert.True(splash.gameObject.activeSelf);
        // Entering emits 10 particles, staying still emits none more, and staying while the
        // Horizontal axis is held emits one more per message.
        Assert.Equal(10, splash.emitted);

        Host.Send(water, "OnTriggerStay", player);
        Assert.Equal(10, splash.emitted);
        Host.SetAxis("Horizontal", 1);
        Host.Send(water, "OnTriggerStay", player);
        Assert.Equal(11, splash.emitted);
        Host.Send(water, "OnTriggerExit", player);
        Assert.False(splash.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(3, true)]
    [InlineData(9, false)]
    public void OceanBraceInHandMakesTheWaterSolid(int weapon, bool trigger)
    {
        NewGame(0, () => { MotherBrain.Party[0].SetHandOne(Switchboard.GetWeapon(weapon)); Level(); MakeWater(); });
        Assert.Equal(trigger, Find("Water").GetComponent<Collider>().isTrigger);
    }

    [Fact]
    public void ColorChangePicksANewSkyAtStartOrWhenItsIntervalRunsOut()
    {
        Camera pushed = new GameObject("Pushed").AddComponent<Camera>();
        pushed.gameObject.AddComponent<ColorChange>().pushStartColor = true;
        Camera fresh = new GameObject("Fresh").AddComponent<Camera>();
        fresh.gameObject.AddComponent<ColorChange>();
        // Both skies start black: the camera without pushStartColor must change on its first
        // frame, while the pushed one keeps black until some time between 3.8 and 4.1 seconds.
        pushed.backgroundColor = fresh.backgroundColor = Color.black;
        Host.Frame();
        Assert.NotEqual(Color.black, fresh.backgroundColor);

        Host.Run(3.8f);
        Assert.Equal(Color.black, pushed.backgroundColor);
        Host.Run(0.3f);
        Assert.NotEqual(Color.black, pushed.backgroundColor);
    }

    [Fact]
    public void WaterPlaneTintsItsSurfaceFromTheSky()
    {
        GameObject sky = new GameObject("Main Camera");
        sky.tag = "MainCamera";
        sky.AddComponent<Camera>().backgroundColor = new Color(0.1f, 0.2f, 0.3f, 0.5f);
        GameObject water = new GameObject("Water");
        water.AddComponent<MeshRenderer>();
        water.AddComponent<WaterPlane>();
        Host.Frame();

        Color surface = water.GetComponent<MeshRenderer>().material.color;
        // From a sky of (0.1, 0.2, 0.3, 0.5) the expected surface is each of r, g and b raised by
        // 0.16, with alpha kept.
        Assert.Equal(0.26f, surface.r, 3);
        Assert.Equal(0.36f, surface.g, 3);
        Assert.Equal(0.46f, surface.b, 3);
        Assert.Equal(0.5f, surface.a);
    }

    [Fact]
    public void RotatorsTurnByTheirSpeedEachSecond()
    {
        GameObject wheel = new GameObject("Wheel");
        wheel.AddComponent<Rotate>().RotationFactor = 90;
        GameObject icon = new GameObject("Icon");
        icon.AddComponent<Rotate2D>().rotateSpeed = new Vector3(0, 0, 45);
        Host.Run(2f);

        // After 2 seconds at 90 per second the wheel has turned 180 degrees, so its forward points
        // back; the icon, turning 45 per second about z, has turned 90 degrees, which takes right
        // to up.
        AssertNear(-Vector3.forward, wheel.transform.forward, 0.01f);
        AssertNear(Vector3.up, icon.transform.right, 0.01f);
    }

    [Fact]
    public void DamageNumberRisesForItsLifetimeThenGreysAndGoes()
    {
        GameObject number = new GameObject("Dmg");
        number.AddComponent<RectTransform>();
        Text text = number.AddComponent<Text>();
        number.AddComponent<DmgNumber>();
        Host.Run(1f);
        // The number rises about 118 in its first second; 236 at 2.5 seconds is twice that, so the
        // rise has stopped by then and the text has gone grey.
        Assert.Equal(118f, ((RectTransform)number.transform).anchoredPosition.y, 1f);
        Assert.Equal(Color.black, text.color);

        Host.Run(1.5f);
        Assert.Equal(236f, ((RectTransform)number.transform).anchoredPosition.y, 2.5f);
        Assert.Equal(Color.grey, text.color);
        Host.Run(0.6f);
        Assert.False(number);
    }

    [Fact]
    public void ThoughtFadesAfterHalfItsLifeAndGoesUnlessMasteryHasPassedIt()
    {
        MotherBrain.Mastery = 3;
        GameObject known = new GameObject("Known");
        known.AddComponent<Text>();
        known.AddComponent<Thought>().masteryThreshold = 3;
        GameObject fresh = new GameObject("Fresh");
        Text text = fresh.AddComponent<Text>();
        Thought thought = fresh.AddComponent<Thought>();
        thought.masteryThreshold = 4;
        thought.fadeSpeed = 0.9f;
        Host.Frame();
        // Mastery 3, equal to threshold 3, removes that thought on its first frame; threshold 4
        // keeps the other.
        Assert.False(known);

        // With fadeSpeed 0.9 the alpha is still full at 1.9 seconds, partly faded at 2.1 seconds,
        // and the thought is gone by 4.1 seconds.
        Host.Run(1.9f);
        Assert.Equal(1f, text.color.a);
        Host.Run(0.2f);
        Assert.InRange(text.color.a, 0.01f, 0.99f);
        Host.Run(2f);
        Assert.False(fresh);
    }

    [Fact]
    public void WorldMapCameraFollowsThePlayerAtItsOwnHeight()
    {
        GameObject player = new GameObject("Player");
        player.tag = "Player";
        player.transform.position = new Vector3(3, 0, 4);
        GameObject cam = new GameObject("MapCam");
        cam.transform.position = new Vector3(0, 40, 0);
        cam.AddComponent<WMapCam>();
        Host.Frame();
        // The camera keeps its own height of 40 and sits 25 units further along z than the player:
        // (3,0,4) gives (3,40,29), and (-2,5,1) gives (-2,40,26), with the player's y ignored.
        Assert.Equal(new Vector3(3, 40, 29), cam.transform.position);

        player.transform.position = new Vector3(-2, 5, 1);
        Host.Frame();
        Assert.Equal(new Vector3(-2, 40, 26), cam.transform.position);
    }

    [Fact]
    public void DebugPanelShowsThePlayersVelocityGroundingAndJump()
    {
        NewGame(0, () =>
        {
            Level();
            GameObject panel = new GameObject("Debug");
            Child(panel, "Info").AddComponent<Text>();
            panel.AddComponent<DebugPanel>();
        });
        GameObject player = Find("Player");
        player.GetComponent<Rigidbody>().velocity = new Vector3(1, 2, 3);
        Host.Frame();
        // The expected text is built with Vector3's own ToString and the controller's own
        // isGrounded, so the check follows the panel's format without fixing those values.
        string shown = "info \nVelocity " + new Vector3(1, 2, 3) + "\ngrounded " + player.GetComponent<CharacterControl>().isGrounded + "\n";
        Assert.Equal(shown, TextOf("Debug", "Info"));

        Host.Press("Jump");
        Host.Frame();
        Assert.EndsWith("\nJUMP BUTTON \n", TextOf("Debug", "Info"));
    }

    [Fact]
    public void ClearBossListForgetsBossesAndTestRoomStartsAFreshGame()
    {
        MotherBrain.DefeatedBosses.Add(13);
        MotherBrain.Money = 40;
        new GameObject("Debug").AddComponent<ClearBossList>();
        Host.Frame();
        // ClearBossList empties the boss list but leaves money alone, while TestRoom resets money
        // to 0.
        Assert.Empty(MotherBrain.DefeatedBosses);
        Assert.Equal(40, MotherBrain.Money);

        new GameObject("Room").AddComponent<TestRoom>();
        Host.Frame();
        Assert.Equal(0, MotherBrain.Money);
    }

    [Fact]
    public void FighterHitWhitesOutAndRecoversAfterTwoThirdsOfASecond()
    {
        GameObject body = new GameObject("Fighter");
        Fighter fighter = body.AddComponent<Fighter>();
        Animator anim = body.AddComponent<Animator>();
        SkinnedMeshRenderer skin = Child(body, "Mesh").AddComponent<SkinnedMeshRenderer>();
        GameObject vulnerable = Child(body, "Vulnerable");
        // The skin's material, created on first access, serves as the main material and Whiteout
        // is loaded from resources, so the two can be told apart by reference.
        Material main = skin.material, white = (Material)Resources.Load("Whiteout");
        Set(fighter, "rb", body.AddComponent<Rigidbody>());
        Set(fighter, "anim", anim);
        Set(fighter, "mRends", new List<SkinnedMeshRenderer> { skin });
        Set(fighter, "whiteout", white);
        Set(fighter, "mainMaterial", main);
        Set(fighter, "vulnerable", vulnerable);
        Host.Frame();

        // A hit swaps in the whiteout material, hides the Vulnerable child and fires the Dmg
        // trigger; the checks at 0.6 and 0.7 seconds bracket the two-thirds-second recovery.
        Host.Send(body, "Hit", new GameObject("Attacker"));
        Assert.Same(white, skin.material);
        Assert.False(vulnerable.activeSelf);
        Assert.Contains("Dmg", anim.triggers);
        Host.Run(0.6f);
        Assert.Same(white, skin.material);
        Host.Run(0.1f);
        Assert.Same(main, skin.material);
        Assert.True(vulnerable.activeSelf);
    }
}
