// Starts the game on the engine stand-in: the menu, level 1 picked, then one short round played by
// a player's clicks and the contacts that the physics would report.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

Game.Load ("Menu");
Engine.Frame ();
Game.loading.LoadLevel (1);
while (SceneManager.loadedScene != "Level1")
{
	Engine.Frame ();
}
Engine.Frame ();

GameObject dto = Game.dto.gameObject;
while (Game.target.sumePoins.PoinsValue < 11)
{
	// A launch that collects the point while it is there, bumps a wall and reaches the target
	Game.dto.startPlayer ();
	Engine.Frame ();
	if (Game.point.activeSelf)
	{
		Engine.Contact (dto, Game.point, "OnTriggerEnter2D");
	}
	Engine.Contact (dto, Game.wall, "OnCollisionEnter2D");
	Engine.Contact (dto, Game.target.gameObject, "OnTriggerEnter2D");
	Engine.Contact (dto, Game.target.gameObject, "OnTriggerExit2D");
	Engine.Frame ();
}

// A launch that misses and falls on the limit, then a pause and its undoing
Game.dto.startPlayer ();
Engine.Frame ();
Engine.Contact (dto, Game.limit, "OnTriggerEnter2D");
Engine.Frame ();
Game.paused.Pause ();
Engine.Frame ();
Game.paused.Pause ();
Engine.Frame ();

ScoreLive score = Game.dto.GetComponent<ScoreLive> ();
Console.WriteLine ("Score: " + score.score + ", lives: " + score.live + ", points: " + Game.target.sumePoins.PoinsValue
	+ ", high score: " + PlayerPrefs.GetInt ("Poins", 0) + ", unlocked level: " + PlayerPrefs.GetInt ("levelEnable", 1));
