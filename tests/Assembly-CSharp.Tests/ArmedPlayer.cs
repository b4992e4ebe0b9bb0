/*
 * Builds a Map player that can fight, and drives one swing of its attack. Make saves the vitals
 * through GameTest.SavedPlayer and keeps the object switched off while it adds Player. While it is
 * off, it also builds the bullet prefab with its Tir, sets the layer masks and damage tables, and
 * hides the weapons and icons. It then switches the object on and adds a joystick that has an
 * Image. Swing presses and releases the attack button around one step. It then sends the two
 * animation-event messages by name and runs six more steps before the caller goes on.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>The Map scene's player, saved alive, with tools, gun, bullet and joystick.</summary>
static class ArmedPlayer
{
    public static readonly int Trees = LayerMask.NameToLayer("Tree"), Rocks = LayerMask.NameToLayer("Rock"),
        Animals = LayerMask.NameToLayer("Animal"), Pirates = LayerMask.NameToLayer("Pirate");

    public static Player Make()
    {
        PlayerHealthStafs vitals = GameTest.SavedPlayer(100, 40, 40, 50);
        GameObject go = vitals.gameObject;
        // The object stays off until every field below is set. It is turned back on just before
        // the joystick is made.
        go.SetActive(false);
        var player = go.AddComponent<Player>();
        player.TirPrefab = Host.Prefab("Bullet");
        player.TirPrefab.AddComponent<BoxCollider2D>().enabled = false;
        Tir tir = Host.Wire(player.TirPrefab.AddComponent<Tir>());
        tir.enabled = false;
        // The bullet and the player share the vitals' DamageFloat, so a hit from either shows on
        // the same float display.
        tir.FloatNum = player.FloatNum = vitals.DamageFloat;
        tir.Damages = new[] { 30 };
        tir.drsadDmage = new[] { 0 };
        tir.moveSpeed = 10;
        Host.Wire(player);
        System.Array.ForEach(new[] { player.TabarG, player.KolangG, player.SwipeHand }, tool => tool.AddComponent<AudioSource>());
        // Each mask sets the bit at its layer's index, so the first mask covers both trees and
        // rocks and the second covers rocks alone.
        player.layer = 1 << Trees | 1 << Rocks;
        player.layer2 = 1 << Rocks;
        player.layer3 = 1 << Animals;
        player.LayerPirate = 1 << Pirates;
        player.AttackSpeed = new[] { 0.5f };
        player.TabarDamage = new[] { 10, 20 };
        player.SelahDamage = new[] { 20 };
        player.drsadDmage = new[] { 0, 50 };
        player.ToggleWeapon(false, false, false, false);
        player.CronaIcon.SetActive(false);
        player.CronaPArtcle.SetActive(false);
        go.SetActive(true);
        MapScene.Make<JoyStick2>("Joystick", joy => joy.gameObject.AddComponent<Image>());
        return player;
    }

    /// <summary>The attack button, the swing's animation events, and time to swing again.</summary>
    public static void Swing(Player player)
    {
        player.attackDown();
        Host.Run(1, 0.1f);
        player.attackUp();
        // The two animation events are sent as messages after the release, in the order the
        // swing's animation would call them.
        player.gameObject.SendMessage("AttackBTN");
        player.gameObject.SendMessage("ResetAttack");
        Host.Run(6, 0.1f);
    }
}
