/*
 * Exercises the player in a running game: movement, jumping and attacking from input, enemy hits
 * down to game over, falling out of the world, the staff's MP-paid magic, and the orbiting
 * camera's zoom, lock and look settings. Each test starts a new game, feeds axes and button taps
 * to the host, and advances frames or seconds. It then reads transforms, components and
 * MotherBrain state.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayerTests : GameTest
{
    [Fact]
    public void PlayerMovesJumpsAndAttacksFromInput()
    {
        NewGame();
        GameObject player = Find("Player");
        Host.SetAxis("Vertical", 1);
        // Thirty frames with Vertical held must move the player more than half a unit along z and
        // raise the animator's Forward value.
        Host.Frames(30);
        Host.SetAxis("Vertical", 0);
        Assert.True(player.transform.position.z > 0.5f);
        Assert.True(player.GetComponent<Animator>().GetFloat("Forward") > 0);

        Host.Tap("Jump");
        // The jump is checked through the vertical velocity, to three decimal places.
        Assert.Equal(10.5f, player.GetComponent<Rigidbody>().velocity.y, 3);

        Host.Tap("Attack");
        Assert.Contains("Atk", player.GetComponent<Animator>().triggers);
        // Sending StartDamage by hand is expected to spawn the Damage object, and MP reads 10
        // afterwards.
        Host.Send(player, "StartDamage");
        Assert.NotNull(Find("Damage"));
        Assert.Equal(10, MotherBrain.Party[0].GetMP());
    }

    [Fact]
    public void EnemyHitsLowerHpShowTheBarAndKillIntoGameOver()
    {
        Host.RegisterScene("GameOver", () => Program.BuildHud());
        NewGame(0, () => { Level(); EnemyTests.MakeEnemy(1, new Vector3(0, 0, 1)); });
        Enemy enemy = Object.FindObjectOfType<Enemy>();
        // StartDamage is sent to the enemy first; the player's first child then enters the enemy's
        // damage trigger.
        Host.Send(enemy.gameObject, "StartDamage");
        Enter(Find("Player").transform.GetChild(0).gameObject, enemy.dmgTrigger);
        Host.Frame();
        // HP is expected at 4, written as 18 less 14; the same 4 drives HpSlider, and a Vitals
        // alpha of 1 means the bar is shown.
        Assert.Equal(18 - 14, MotherBrain.Party[0].GetHP());
        Assert.Equal(1, Find("Vitals").GetComponent<CanvasGroup>().alpha);
        Assert.Equal(4, Find("HpSlider").GetComponent<UnityEngine.UI.Slider>().value);

        // The second hit comes 2.1 s later, and game over follows between 0.9 and 1.1 s after it:
        // GreyOne is still active at 0.9 s.
        Host.Run(2.1f);
        Enter(Find("Player").transform.GetChild(0).gameObject, enemy.dmgTrigger);
        Host.Run(0.9f);
        Assert.Equal("GreyOne", SceneManager.GetActiveScene().name);
        Host.Run(0.2f);
        Assert.Equal("GameOver", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void FallingBelowTheWorldLoadsGameOver()
    {
        Host.RegisterScene("GameOver", () => Program.BuildHud());
        NewGame();
        AudioSource boombox = Boombox.instance.GetComponent<AudioSource>();
        int plays = boombox.playCount;
        // At -191 the player is below the world; within half a second the boombox plays one more
        // sound, and GameOver is active by 1.1 s.
        Find("Player").transform.position = new Vector3(0, -191, 0);
        Host.Run(0.5f);
        Assert.Equal(plays + 1, boombox.playCount);
        Host.Run(0.6f);
        Assert.Equal("GameOver", SceneManager.GetActiveScene().name);
    }

    [Theory]
    [InlineData(1, 0, true)]
    [InlineData(0, 0, false)]
    public void StaffSpendsMpToThrowMagic(int mp, int left, bool thrown)
    {
        // Weapon 8 is placed in the lead's hand before Level builds the scene.
        NewGame(0, () => { MotherBrain.Party[0].SetHandOne(Switchboard.GetWeapon(8)); Level(); });
        MotherBrain.Party[0].SetMP(mp);
        // Placing the Magic anchor gives a known spawn point for the thrown object.
        Find("Player").transform.Find("Magic").position = new Vector3(0, 1, 0.5f);
        Host.Send(Find("Player"), "StartDamage");

        // In the first row, the 1 MP is spent down to 0 and the magic is thrown; in the second,
        // with 0 MP nothing is thrown and MP stays at 0.
        Assert.Equal(left, MotherBrain.Party[0].GetMP());
        GameObject magic = Find("Damage(Clone)");
        Assert.Equal(thrown, magic != null);
        if (thrown)
        {
            // The thrown magic is detached from the player, starts at the anchor and is pushed 500
            // along +z.
            Assert.Null(magic.transform.parent);
            Assert.Equal(new Vector3(0, 1, 0.5f), magic.transform.position);
            Assert.Equal(new Vector3(0, 0, 500), magic.GetComponent<Rigidbody>().force);
        }
    }

    [Fact]
    public void CameraTurnsAroundThePlayerZoomsAndShowsTheLock()
    {
        NewGame();
        Camera camera = Camera.main;
        camera.gameObject.AddComponent<CameraTarget>();
        Host.SetAxis("Mouse X", 1);
        Host.Frames(6);
        Host.SetAxis("Mouse X", 0);
        Host.Frames(30);
        // The expected point lies 10 units from the origin (7.66² + 6.43² ≈ 100), turned 50° from
        // (0, 0, -10); the 30 idle frames let the camera settle.
        AssertNear(new Vector3(-7.66f, 0, -6.43f), camera.transform.position, 0.02f);

        Host.SetAxis("Mouse ScrollWheel", 0.6f);
        Host.Frame();
        Host.SetAxis("Mouse ScrollWheel", 0);
        // A scroll of 0.6 in one frame leaves a 35° field of view, which is also kept in
        // MotherBrain.CameraFOV.
        Assert.Equal(35f, camera.fieldOfView, 3);
        Assert.Equal(35f, MotherBrain.CameraFOV, 3);

        Host.Press("Cam Lock");
        Host.Frame();
        // CameraLock exists only while Cam Lock is held.
        Assert.NotNull(Find("CameraLock"));
        Host.Release("Cam Lock");
        Host.Frame();
        Assert.Null(Find("CameraLock"));
    }

    [Theory]
    [InlineData("Mouse X", 50, true, 7.66f, 0, -6.43f)]
    [InlineData("HorizontalCam", 100, false, -9.85f, 0, 1.74f)]
    [InlineData("Mouse Y", 10, false, 0, 3.42f, -9.40f)]
    [InlineData("VerticalCam", 50, true, 0, -6.43f, -7.66f)]
    public void LookInputTurnsTheCameraBySensitivityAndInversion(string axis, int sensitivity, bool invert, float x, float y, float z)
    {
        // The radius stays 10 in every row. The horizontal rows turn by as many degrees as the
        // sensitivity (50°, 100°), and inversion flips x. The vertical rows rise 20° at
        // sensitivity 10 and drop 40° at 50 with inversion (sin 20° ≈ 0.342, sin 40° ≈ 0.643).
        NewGame();
        MotherBrain.LookSensitivity = sensitivity;
        MotherBrain.InvertHorizontalCam = invert;
        MotherBrain.InvertVerticalCam = invert;
        Camera.main.gameObject.AddComponent<CameraTarget>();
        Host.SetAxis(axis, 1);
        Host.Frames(6);
        Host.SetAxis(axis, 0);
        Host.Frames(30);
        AssertNear(new Vector3(x, y, z), Camera.main.transform.position, 0.02f);
    }
}
