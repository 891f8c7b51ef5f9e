// The engine's part: the first scene, its frames, the Menu's buttons.
using UnityEngine;

GameObject firstScene = new();
firstScene.AddComponent<GameConfigs>();
firstScene.AddComponent<AndroidInApps>();
PlayerLoop.Run(1);
GameConfigs.mee.ShowAd();
GameConfigs.mee.ShowAd();
GameConfigs.mee.ShowAd();
Prime31.GoogleIAB.purchaseProduct("com.robot.shark.attack.noads");
GameConfigs.mee.ShowMoreGames();
PlayerLoop.Run(120);
GameConfigs.mee.ShowAd();
