using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class WorldTests : EngineTest
{
	/// <summary>
	/// The name and tag are the same because the scripts find objects by tag.
	/// </summary>
	static GameObject Go(string tag, float z = 0f, float y = 0f)
	{
		GameObject g = new GameObject(tag) { tag = tag };
		g.transform.position = new Vector3(0f, y, z);
		return g;
	}

	/// <summary>
	/// Twenty rounds, so each shot shows as a single decrement.
	/// </summary>
	static WeaponLauncher Gun(GameObject g)
	{
		WeaponLauncher w = g.AddComponent<WeaponLauncher>();
		w.Ammo = 20;
		w.Missile = new GameObject("Shell");
		return w;
	}

	/// <summary>
	/// This count includes the explosion template itself.
	/// </summary>
	static int Fx() { return GameObject.FindGameObjectsWithTag("fx").Length; }

	[Fact]
	public void VRDemoEasesTo150FiresEvery3sFrom85sWhileAnEnemyExistsThenSlowsAfter130s()
	{
		GameObject mover = Go("Mover"), enemy = Go("EnemyJet");
		hoMove1 hm = mover.AddComponent<hoMove1>();
		// Waypoints are 1e5 apart, so the mover never finishes during the run.
		hm.waypoints = Enumerable.Range(1, 25).Select(i => Go("wp", i * 1e5f).transform).ToArray();
		VRDemoSceneAI ai = mover.AddComponent<VRDemoSceneAI>();
		ai.hm = hm;
		WeaponLauncher wl = ai.wl = Gun(mover);
		Host.Run(10f);
		Assert.InRange(hm.speed, 100f, 149f);
		Host.Run(74.9f);
		Assert.Equal(20, wl.Ammo);
		// The first shot lands between 84.9 and 85.1 s and the next one 3 s later.
		Host.Run(0.2f);
		Assert.Equal(19, wl.Ammo);
		Host.Run(2.8f);
		Assert.Equal(19, wl.Ammo);
		Host.Run(0.2f);
		Assert.Equal(18, wl.Ammo);
		GameObject.Destroy(enemy);
		// With no EnemyJet left, firing stops while speed settles at 150.
		Host.Run(6f);
		Assert.Equal(18, wl.Ammo);
		Assert.InRange(hm.speed, 149f, 150f);
		// By about 137 s the speed has eased down to between 50 and 100.
		Host.Run(46f);
		Assert.InRange(hm.speed, 50f, 100f);
	}

	[Fact]
	public void VRDemoCompletesAtWaypoint24AndShowsSuccessWithTheMoversSpeed()
	{
		Flight f = new Flight("VRDemoScene");
		hoMove1 hm = f.Mover;
		// Waypoints are 1 unit apart, so waypoint 24 is reached within 3 s.
		hm.waypoints = Enumerable.Range(1, 25).Select(i => Go("wp", i).transform).ToArray();
		VRDemoSceneAI ai = hm.gameObject.AddComponent<VRDemoSceneAI>();
		ai.hm = hm;
		ai.wl = f.Guided;
		Host.Run(1f);
		Assert.False(VRDemoSceneAI.CompCheck);
		Host.Run(2f);
		Assert.True(VRDemoSceneAI.CompCheck);
		Assert.Equal(24, hm.currentPoint);
		Assert.True(f.Gui.MC.activeSelf);
		// Only the integer part of the speed is shown.
		Assert.Equal((int)hm.speed + "KN", f.Gui.speedText.text);
	}

	[Fact]
	public void GamepadStatusFollowsNamedPadsDialogShowsOnceTouchChoiceIsSaved()
	{
		PlayerControlsSwitch.is_gamePad_dialogue = true;
		PlayerControlsSwitch s = Scripted<PlayerControlsSwitch>();
		Text status = s.statusText = Flight.Text("status"), pad = s.gamepad_status = Flight.Text("pad");
		GameObject box = s.gamepad_dialogue = Scenes.Panel("dialog");
		s.gameObject.SetActive(true);
		Assert.True(box.activeSelf);
		// An empty joystick name counts as no pad, and any named one means connected.
		Host.Joysticks = new[] { "", "Pad" };
		Host.Step();
		Assert.Equal("Connected!", status.text);
		Assert.True(PlayerControlsSwitch.isGamePadStatus);
		Host.Joysticks = new[] { "" };
		Host.Step();
		Assert.Equal("Disonnected!", status.text);
		Assert.Equal("Gamepad : Disonnected!", pad.text);
		Assert.False(PlayerControlsSwitch.isGamePadStatus);
		box.SetActive(false);
		s.isTouchControls = false;
		// A default of 1 proves the choice was actually written as 0.
		Assert.Equal(0, PlayerPrefs.GetInt("GameControls", 1));
		s.gameObject.SetActive(false);
		s.gameObject.SetActive(true);
		// A second enable keeps the dialog hidden and reads the saved touch choice back.
		Assert.False(box.activeSelf);
		Assert.False(s.isTouchControls);
	}

	[Fact]
	public void GamepadButton0OrLLandsButton1BrakesWhileHeldOnlyInGamepadMode()
	{
		JetController jet = Go("Player").AddComponent<JetController>();
		jet.sp = 100f;
		Go("Pad").AddComponent<brakeLanding>();
		Host.Step();
		// Outside gamepad mode neither L nor button 1 lands or brakes.
		Host.Press(KeyCode.L);
		Host.Hold("joystick button 1");
		Host.Run(1f);
		Assert.False(JetController.Landed);
		Assert.Equal(100f, jet.sp);
		Host.Release("joystick button 1");
		PlayerControlsSwitch.isGamePadStatus = true;
		Host.Hold("joystick button 0");
		Host.Step();
		Assert.True(JetController.Landed);
		JetController.Landed = false;
		Host.Press(KeyCode.L);
		Host.Hold("joystick button 1");
		Host.Run(1f);
		Assert.True(JetController.Landed);
		// Holding button 1 for 1 s brakes from 100 to about 80.
		Assert.InRange(jet.sp, 79f, 81f);
		Host.Release("joystick button 1");
		Host.Step();
		// After release the speed stays unchanged.
		float sp = jet.sp;
		Host.Run(1f);
		Assert.Equal(sp, jet.sp);
	}

	static Turretfire Turret(float delay)
	{
		Turretfire t = Go("Turret").AddComponent<Turretfire>();
		// The turret starts facing +x with the player on +z.
		t.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		t.Range = 50;
		t.delay = delay;
		t.weapon = Gun(t.gameObject);
		return t;
	}

	[Fact]
	public void TurretTurnsTowardThePlayerAndFiresAtMostOncePerDelay()
	{
		Go("Player", 20f).AddComponent<Collider>();
		Turretfire t = Turret(1f);
		Host.Step();
		// After one frame it has only partly turned.
		Assert.InRange(t.transform.forward.z, 0.1f, 0.5f);
		Host.Run(0.88f);
		Assert.Equal(20, t.weapon.Ammo);
		Host.Run(0.2f);
		// The first shot falls between 0.88 and 1.08 s, then at most one per 1 s delay.
		Assert.Equal(19, t.weapon.Ammo);
		Host.Run(0.8f);
		Assert.Equal(19, t.weapon.Ammo);
		Host.Run(0.2f);
		Assert.Equal(18, t.weapon.Ammo);
	}

	[Fact]
	public void TurretHoldsFireOffAngleBehindCoverAndOutOfRange()
	{
		GameObject player = Go("Player", 20f), cover = Go("Wall", 10f);
		player.AddComponent<Collider>();
		Turretfire t = Turret(0f);
		// With zero delay, the first frame still holds fire because the turret is off angle.
		Host.Step();
		Assert.Equal(20, t.weapon.Ammo);
		cover.AddComponent<Collider>();
		Host.Run(1f);
		Assert.Equal(20, t.weapon.Ammo);
		cover.SetActive(false);
		player.transform.position = new Vector3(0f, 0f, 60f);
		// At 60 the player is beyond Range 50. At 40 it fires within one frame.
		Host.Run(0.2f);
		Assert.Equal(20, t.weapon.Ammo);
		player.transform.position = new Vector3(0f, 0f, 40f);
		Host.Step();
		Assert.Equal(19, t.weapon.Ammo);
	}

	[Fact]
	public void BomberDropsABombEachSecondWhenItsRayHitsGround()
	{
		GameObject ground = Go("ground", 0f, -50f);
		ground.AddComponent<Collider>().radius = 10f;
		bombing b = Go("Bomber").AddComponent<bombing>();
		// Pitching 90° points the ray down at the ground 50 below.
		b.transform.rotation = Quaternion.Euler(90f, 0f, 0f);
		WeaponLauncher w = b.bbb = Gun(b.gameObject);
		w.Ammo = 40;
		for (int n = 1; n <= 30; n++)
		{
			Host.Run(1f);
			// Allows up to two bombs of lag behind one per second.
			Assert.InRange(40 - w.Ammo, n - 2, n);
		}
		// Bombs drop only on objects tagged ground.
		ground.tag = "rock";
		int left = w.Ammo;
		Host.Run(3f);
		Assert.Equal(left, w.Ammo);
	}

	[Fact]
	public void MissileBlastRemovesBlocksWithin20After045sButIgnoresArms()
	{
		GameObject near = Go("cub", 15f), far = Go("cub", 30f);
		missile m = Go("Missile").AddComponent<missile>();
		m.maxExplosion = Go("fx");
		Host.Step();
		// Hitting arms spawns an explosion but keeps the missile.
		m.gameObject.SendMessage("OnCollisionEnter", new Collision(Go("arms"), Vector3.zero));
		Host.Step();
		Assert.True(m);
		Assert.Equal(1, Fx());
		m.gameObject.SendMessage("OnCollisionEnter", new Collision(Go("Hill"), Vector3.zero));
		Host.Run(0.4f);
		Assert.False(m);
		Assert.Equal(2, Fx());
		// The blast removes blocks between 0.4 and 0.5 s. The block at 15 goes and the one at 30
		// stays.
		Assert.True(near);
		Host.Run(0.1f);
		Assert.False(near);
		Assert.True(far);
	}

	[Fact]
	public void MissileDirectHitDestroysThatBlockAndAnUnhitMissileExplodesAfter3s()
	{
		GameObject hit = Go("cub", 5f), other = Go("cub", 6f), fx = Go("fx");
		missile a = Go("Missile").AddComponent<missile>(), b = Go("Missile", 40f).AddComponent<missile>();
		a.maxExplosion = b.maxExplosion = fx;
		Host.Step();
		a.gameObject.SendMessage("OnCollisionEnter", new Collision(hit, hit.transform.position));
		Host.Step();
		Assert.False(hit);
		Assert.False(a);
		// Checked one frame after the hit, only the struck block is gone.
		Assert.True(other);
		Assert.Equal(2, Fx());
		Host.Run(2.9f);
		Assert.True(b);
		// By 2.9 s the first explosion clone is gone, leaving only the template.
		Assert.Equal(1, Fx());
		Host.Run(0.1f);
		Assert.False(b);
		GameObject boom = GameObject.FindGameObjectsWithTag("fx")[1];
		Assert.Equal("fx(Clone)", boom.name);
		// The timed explosion is a clone spawned at the missile's own position.
		Assert.Equal(40f, boom.transform.position.z);
	}

	[Fact]
	public void PatrolJetTurnsAroundAtABoundAndKeepsTheNewHeading()
	{
		GameObject jet = Go("Jet", 99f);
		jet.AddComponent<JetController>().sp = 50f;
		follow f = jet.AddComponent<follow>();
		f.minx = f.minz = -100;
		f.maxX = f.maxz = 100;
		// Starting at z 99 at 50 per second, it crosses the bound at 100 and must stay turned
		// round.
		Host.Run(1.1f);
		Assert.True(jet.transform.forward.z < -0.99f);
		Assert.InRange(jet.transform.position.z, 40f, 60f);
	}

	[Fact]
	public void ChaseCameraEasesTowardTheFollowedAnglesAndPositionHeightSlowest()
	{
		GameObject target = Go("Target", 100f, 50f);
		target.transform.rotation = Quaternion.Euler(10f, 300f, 0f);
		follow_homove_obj cam = Go("Cam").AddComponent<follow_homove_obj>();
		cam.player_homove_parent = target;
		cam.Xdeviation = 5;
		cam.Yabove = 10f;
		turning turn = Go("Cockpit").AddComponent<turning>();
		turn.player_homove_parent = target;
		Host.Step();
		// The cockpit turns the short way from 0 toward 300, passing through 350 to 359.
		Assert.InRange(turn.transform.eulerAngles.y, 350f, 359f);
		Host.Run(2f);
		Vector3 p = cam.transform.position, e = cam.transform.eulerAngles, r = turn.transform.eulerAngles;
		Assert.True(p.z > 99.9f);
		// Height lags most and is still short of the target after 2 s.
		Assert.InRange(p.y, 30f, 45f);
		// Pitch is the target's 10 plus Xdeviation 5.
		Assert.InRange(e.x, 14.9f, 15.1f);
		Assert.InRange(e.y, 299.9f, 300.1f);
		Assert.InRange(r.y, 299.9f, 300.1f);
	}

	[Fact]
	public void MoverHeadsForMissionCompleteAt15UnitsASecond()
	{
		Go("MissionComplete", 100f);
		Transform m = Go("Mover").AddComponent<movetowards>().transform;
		Host.Run(1f);
		Assert.InRange(m.position.z, 14.9f, 15.1f);
		Host.Run(10f);
		// It stops exactly at the target without overshooting.
		Assert.Equal(100f, m.position.z);
	}

	[Fact]
	public void SwipeWithFire1PrintsRightOrLeftPast30FromWhereTheTouchBegan()
	{
		void Touch(params float[] xs)
		{
			Host.Hold("mouse 0");
			foreach (float x in xs) { Host.MousePosition = new Vector3(x, 100f); Host.Step(); }
			Host.Release("mouse 0");
			Host.Step();
		}
		Go("Hand").AddComponent<MultiRole>();
		Host.Run(0.04f);
		Host.Hold("Fire1");
		// Reaching 150 is 50 past the start of 100. One "right" is logged even though 140 was
		// already past 30.
		Touch(100f, 120f, 140f, 150f);
		Assert.Equal(new[] { "right" }, Host.Log);
		// Rising to 520 is only 20, so nothing is logged until 450 goes 50 below the start.
		Touch(500f, 510f, 520f, 490f, 450f, 440f);
		Assert.Equal(new[] { "right", "left" }, Host.Log);
		Host.Release("Fire1");
		// Without Fire1 held, swipes log nothing.
		Touch(100f, 200f, 300f, 400f);
		Assert.Equal(2, Host.Log.Count);
	}

	[Fact]
	public void RadarsAreOffWhileRadarDisableIsActiveAndOnAgainWhenDisabled()
	{
		GameObject player = Go("Player");
		RadarDisable d = Scripted<RadarDisable>();
		RadarSystem a = d.rd = Go("Radar").AddComponent<RadarSystem>(), b = d.rd1 = Go("Radar").AddComponent<RadarSystem>();
		d.gameObject.SetActive(true);
		Assert.False(a.enabled || b.enabled);
		d.gameObject.SetActive(false);
		Assert.True(a.enabled && b.enabled);
		// With no active Player, enabling leaves the radars on.
		player.SetActive(false);
		d.gameObject.SetActive(true);
		Assert.True(a.enabled && b.enabled);
	}

	[Fact]
	public void ActivatorActivatesItsObjectAfterTim()
	{
		activator a = Go("A").AddComponent<activator>();
		a.ToActive = Scenes.Panel("Target");
		a.tim = 2f;
		Host.Run(2f);
		// At exactly tim seconds the object is still inactive.
		Assert.False(a.ToActive.activeSelf);
		Host.Run(0.1f);
		Assert.True(a.ToActive.activeSelf);
	}

	[Fact]
	public void AnimationHelperFlipsFillOriginBetween0And1OnEachEnable()
	{
		animationHelper h = Scripted<animationHelper>();
		Image img = h.gameObject.AddComponent<Image>();
		h.gameObject.SetActive(true);
		// The first enable flips the origin to 1.
		Assert.Equal(1, img.fillOrigin);
		h.gameObject.SetActive(false);
		h.gameObject.SetActive(true);
		Assert.Equal(0, img.fillOrigin);
	}

	[Fact]
	public void BackOpensTheMenuOnEscape()
	{
		Go("Back").AddComponent<back>();
		Host.Step();
		Assert.Equal("", Application.loadedLevelName);
		Host.Press(KeyCode.Escape);
		Host.Step();
		Assert.Equal("menu2", Application.loadedLevelName);
	}

	[Fact]
	public void HeliSelectorActivatesTheSavedModel()
	{
		PlayerPrefs.SetInt("helinum", 1);
		heliselector h = Scripted<heliselector>();
		h.helis = new[] { Scenes.Panel("H0"), Scenes.Panel("H1"), Scenes.Panel("H2") };
		h.gameObject.SetActive(true);
		// The saved helinum picks the index, and all other models are turned off.
		Assert.Equal(new[] { false, true, false }, h.helis.Select(g => g.activeSelf));
	}

	[Fact]
	public void MusicVolumeComesFromTheSavedSetting()
	{
		PlayerPrefs.SetFloat("music", 0.3f);
		MusicController m = Scripted<MusicController>();
		AudioSource src = m.gameObject.AddComponent<AudioSource>();
		m.gameObject.SetActive(true);
		Assert.Equal(0.3f, src.volume);
	}

	[Fact]
	public void DummySaysWhetherItsObjectExists()
	{
		dummy d = Go("D").AddComponent<dummy>();
		d.a = Go("A");
		Host.Step();
		Assert.Equal("yes", Host.Log.Last());
		GameObject.Destroy(d.a);
		Host.Run(0.04f);
		Assert.Equal("no", Host.Log.Last());
	}
}
