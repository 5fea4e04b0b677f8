/*
 * Checks the player and enemies of the game scene: the chosen skin dressing the snake, swipe
 * attacks and their strength, enemy spawning, movement and pausing, spawn odds by level, the hyper
 * bird and the enemy limit. Input comes through Game.Swipe and Play and time through Host. Checks
 * on random spawns use ranges or orderings over 150 tries rather than exact counts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
	[Fact]
	public void ChosenSnakeDressesThePlayer()
	{
		Scenes.Start(1);
		// The snake type is set in the menu scene's settings before the game scene loads, and the
		// game scene dresses the snake from it.
		Scenes.Find<GameSettings>("GameSettings").ST = SnakeType.Neo;
		Application.LoadLevel("2_GameScene");
		Host.Frame();
		Play.Land(Game.Snake);
		Host.Frames(3);
		PlayerAnimation look = Game.Snake.GetComponent<PlayerAnimation>();
		SnakeSkins skins = Game.GS.SnakeSkins;
		Assert.True(look.goNeoParticles.activeSelf);
		Assert.False(look.goSparkyParticles.activeSelf);
		Assert.Same(skins.txNeoFall, look.reFallTexture.material.mainTexture);
		Assert.Contains(look.goIdleTexture.material.mainTexture, skins.txNeoIdle);
		ParticleColor tint = look.goNeoParticles.GetComponent<ParticleColor>();
		Assert.Equal(tint.cNeoColor, tint.renderer.material.color);
	}

	[Fact]
	public void SwipeLaunchesAnAttackThatLandsOrEnds()
	{
		Game.Begin();
		PlayerMovement snake = Game.Snake;
		PlayerAnimation look = snake.GetComponent<PlayerAnimation>();
		// A 128-pixel swipe right gives an attack of 0.64 seconds and a velocity of (32, 0).
		Game.Swipe(128, 0);
		Assert.True(snake.bAttack);
		Assert.Equal(0.64f, snake.fAttackTime, 3);
		Assert.Equal(32, snake.rigidbody.velocity.x, 2);
		Assert.Equal(0, snake.rigidbody.velocity.y, 2);
		Assert.True(Game.Sound.AttackSwoosh.isPlaying);
		Assert.True(look.goAttackTexture.enabled);
		Assert.Equal(1, Game.Count("Smoke(Clone)"));
		Play.TakeOff(snake);
		// 0.7 seconds is past the 0.64-second attack, so the snake is falling by then.
		Host.Seconds(0.7f);
		Assert.False(snake.bAttack);
		Assert.True(snake.bFalling);
		Assert.True(look.reFallTexture.enabled);

		Play.Land(snake);
		Assert.True(snake.bLockedOn);
		Assert.True(look.goIdleTexture.enabled);
		Game.Swipe(0, 128);
		Assert.True(snake.bAttack);
		Host.Send(snake, "OnTriggerEnter", GameObject.Find("Wall").GetComponent<Collider>());
		Assert.False(snake.bAttack);
	}

	[Fact]
	public void SwipeStrengthFollowsBoostsAndCaps()
	{
		Game.Begin();
		PlayerMovement snake = Game.Snake;
		// Lands the snake before each swipe so every try starts on the ground; returns the attack
		// time times 100, or -1 when no attack starts.
		float Strength(float dx, float dy)
		{
			Play.Land(snake);
			Game.Swipe(dx, dy);
			return snake.bAttack ? snake.fAttackTime * 100 : -1;
		}
		// Exact values: 40 px gives 50, 170 gives 127.5, 120 gives 60, 1000 px left gives 400 with
		// x velocity -200, and 2000 px up gives 1000 at speed 400; a (100,100) diagonal starts no
		// attack.
		Assert.Equal(50, Strength(40, 0), 2);
		Assert.Equal(127.5f, Strength(170, 0), 2);
		Assert.Equal(60, Strength(120, 0), 2);
		Assert.Equal(400, Strength(-1000, 0), 2);
		Assert.Equal(-200, snake.rigidbody.velocity.x, 2);
		Assert.Equal(1000, Strength(0, 2000), 2);
		Assert.Equal(400, Vector3.Distance(snake.rigidbody.velocity, new Vector3(0, 0, 0)), 2);
		Assert.Equal(-1, Strength(100, 100));
	}

	[Fact]
	public void EnemiesSpawnMoveAndFreeze()
	{
		Game.Begin();
		Host.Seconds(4);
		Enemy[] enemies = Host.Live().Select(g => g.GetComponent<Enemy>()).Where(e => e != null).ToArray();
		Assert.Contains(enemies, e => e.ET == EnemyType.Rabbit);
		Assert.Contains(enemies, e => e.ET == EnemyType.GreyBird);
		Assert.Equal(enemies.Length, Game.GS.EnemyGlobals.iEnemiesInLevel);
		Enemy blue = Game.Spawn(EnemyType.BlueBird);
		Assert.Equal(50, blue.iPoints);
		Assert.Equal(1.6f, blue.fSpeed);

		// With the rabbit one unit right at the snake's height, bLeft is true while x grows; moved
		// five units away, bLeft and the scale sign both flip.
		Enemy rabbit = Game.Spawn(EnemyType.Rabbit, 1, 0);
		EnemyMovement run = rabbit.GetComponent<EnemyMovement>();
		Host.Frames(3);
		Assert.True(run.bLeft);
		float x = rabbit.transform.position.x;
		Host.Frames(3);
		Assert.True(rabbit.transform.position.x > x);
		Assert.True(rabbit.transform.localScale.x > 0);
		rabbit.transform.position = Game.Snake.transform.position + new Vector3(5, 0, 0);
		Host.Frames(3);
		Assert.False(run.bLeft);
		Assert.True(rabbit.transform.localScale.x < 0);

		Host.Frames(2);
		EnemyMovement bird = blue.GetComponent<EnemyMovement>();
		AnimationState clip = bird.animation[bird.sAnimations[bird.iAnimIndex]];
		Assert.InRange(bird.iAnimIndex, 2, 20);
		// Pausing stops the clip; unpausing restores the bird's fSpeed of 1.6.
		Game.UI.GAMEPAUSED = true;
		Host.Frame();
		Assert.Equal(0, clip.speed);
		Game.UI.GAMEPAUSED = false;
		Host.Frame();
		Assert.Equal(1.6f, clip.speed);

		Formation formation = Host.Live().First(g => g.name == "Formation").GetComponent<Formation>();
		formation.bLoopLerp = true;
		formation.gameObject.SetActive(true);
		Host.Frame();
		EnemyMovement[] members = formation.transform.Cast<Transform>().Select(t => t.GetComponent<EnemyMovement>()).Where(m => m != null).ToArray();
		Assert.Equal(3, members.Length);
		Vector3 start = members[0].transform.position;
		Host.Frames(5);
		Assert.True(members[0].bLerpFormation);
		Assert.True(members[0].transform.position.x > start.x);
		Host.Frames(100);
		Assert.True(members[0].transform.position.x > start.x);
	}

	[Fact]
	public void SpawnOddsHyperBirdAndLimitFollowTheLevel()
	{
		Game.Begin();
		EnemySpawner spawner = Scenes.Find<EnemySpawner>("BirdSpawner");
		// Both spawners' own spawning is off and the wait is 0, so only the Spawn calls below make
		// enemies.
		Scenes.Find<EnemySpawner>("GroundSpawner").bCanSpawn = spawner.bCanSpawn = false;
		spawner.fSpawnTimeLow = spawner.fSPawnTimeHigh = 0;
		EnemyGlobals globals = Game.GS.EnemyGlobals;
		// Resets the enemy count before each of 150 calls so the limit never blocks, tallies the
		// five prefab indices picked, and checks the level's spawn time was applied.
		int[] Odds(int level)
		{
			Game.UI.iLevel = level;
			int[] counts = new int[5];
			for (int i = 0; i < 150; i++)
			{
				globals.iEnemiesInLevel = 0;
				Host.Call(spawner, "Spawn");
				Host.Frames(2);
				counts[spawner.spawnIndex]++;
			}
			Assert.Equal(spawner.fLevelSpawnTime[level], spawner.fSpawnTime);
			return counts;
		}
		Assert.Equal(new[] { 150, 0, 0, 0, 0 }, Odds(2));
		int[] five = Odds(5);
		// Level 5 favours index 0 over 1 over 2 and never picks 3; level 7 picks some 3 and more 2
		// than 0.
		Assert.True(five[0] > five[1] && five[1] > five[2] && five[2] > 0 && five[3] == 0);
		int[] seven = Odds(7);
		Assert.True(seven[3] > 0 && seven[2] > seven[0]);

		// With 8 enemies present, one Spawn brings exactly one hyper bird and raises the count to
		// 10; a second Spawn adds nothing.
		globals.iEnemiesInLevel = 8;
		globals.iHyperBirdsInLevel = 0;
		Host.Call(spawner, "Spawn");
		Host.Frames(2);
		Assert.Equal(1, globals.iHyperBirdsInLevel);
		Assert.Equal(1, Game.Count("HyperBird(Clone)"));
		Assert.Equal(10, globals.iEnemiesInLevel);
		Host.Call(spawner, "Spawn");
		Host.Frames(2);
		Assert.Equal(10, globals.iEnemiesInLevel);
		Assert.Equal(1, Game.Count("HyperBird(Clone)"));

		// Makes 150 red birds at the level, runs a frame, destroys them and counts those made sick
		// at speed 0.05: none at level 3, between 1 and 20 at level 4.
		int Sick(int level)
		{
			Game.UI.iLevel = level;
			Enemy[] birds = Enumerable.Range(0, 150).Select(i => Game.Spawn(EnemyType.RedBird)).ToArray();
			Host.Frame();
			foreach (Enemy bird in birds) Object.Destroy(bird.gameObject);
			return birds.Count(b => b.bSick && b.fSpeed == 0.05f);
		}
		Assert.Equal(0, Sick(3));
		Assert.InRange(Sick(4), 1, 20);
	}
}
