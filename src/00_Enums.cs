/*
 * Declares the enumerations the game's scripts use to name states, kinds and buttons. Of these,
 * CreatureMovement uses HyperState to gate path drawing and path following.
 */
using UnityEngine;

public enum AnimState { idle, attack, spin, off, sick, fall }
public enum ActionType { none, line, curve, sharp}
public enum Axis { X, Y, Z }
public enum NoiseType { Bird, Rabbit, SnakeEat, SnakeRattle, Hawk, HunterShot, Music, HitGround, Swoosh, IntoRock, HunterAlert, HawkAlert, HawkAttack, ComboBreak, Tink, Cough, Applause, WahWah, Gesture, HyperBird };
public enum ButtonType { Pause, Gear, Info, Star, 
						Trophy, Back, Play, Retry, Share, 
						Left, Right, Selection, Buy, Sound, Tip,
						 DontShowTip, ExitGame, Rattle, Rock, SkipTip, BuyConfirmation, Cancel, Test, OldPurchases };
public enum EnemyType { Rabbit, GreyBird, YellowBird, RedBird, BlueBird, HyperBird };
public enum SnakeType { Snacksss, DarkViper, Dragulp, Neo, Sparky };
public enum SelectionPosition { Center, Left, Right, LeftBack, RightBack, none };

/// <summary>
/// CreatureMovement treats on as drawing a path with the mouse and line as following the drawn
/// path, and sets off when the path's end is reached.
/// </summary>
public enum HyperState { off, on, line }
