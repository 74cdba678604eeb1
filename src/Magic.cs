/*
 * Plain data types and enums with no behaviour of their own. The attributes on enum members pair
 * each value with an internal name string.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using BepInEx.Configuration;
using HarmonyLib;
using JetBrains.Annotations;
using UnityEngine;
using ServerSync;
using System.Runtime.CompilerServices;
using Debug = UnityEngine.Debug;
// ReSharper disable ConditionIsAlwaysTrueOrFalse

namespace MagicPlugin;

/// <summary>
/// The values combine bitwise. Full is 0x7, the sum 1 + 2 + 4 of Recipe, Stats and Drop, so Full
/// &amp; Stats is nonzero and Disabled &amp; anything is zero.
/// </summary>
[Flags] public enum Configurability
{
	Disabled = 0,
	Recipe = 1 << 0,
	Stats = 1 << 1,
	Drop = 1 << 2,
	Full = 0x7,
}

public struct Requirement
{
  public string itemName;
  public int amount;
  public ConfigEntry<int>? amountConfig;
}

public struct DropTarget
{
	public string creature;
	public int min;
	public int max;
	public float chance;
	public bool levelMultiplier;
}

[PublicAPI]
public enum CraftingTable
{
	Disabled,
	Inventory,
	/// <summary>
	/// Disabled, Inventory and Custom carry no InternalName, so no name string is attached to them.
	/// </summary>
	[InternalName("piece_workbench")] Workbench,
	[InternalName("piece_cauldron")] Cauldron,
	[InternalName("forge")] Forge,
	[InternalName("piece_artisanstation")] ArtisanTable,
	[InternalName("piece_stonecutter")] StoneCutter,
	[InternalName("piece_magetable")] MageTable,
	[InternalName("blackforge")] BlackForge,
	Custom,
}

public struct CraftingStationConfig
{
	public CraftingTable Table;
	public int level;
	public string? custom;
}

[PublicAPI]
public enum ConversionPiece
{
	Disabled,
	[InternalName("smelter")] Smelter,
	[InternalName("charcoal_kiln")] CharcoalKiln,
	[InternalName("blastfurnace")] BlastFurnace,
	[InternalName("windmill")] Windmill,
	[InternalName("piece_spinningwheel")] SpinningWheel,
	[InternalName("eitrrefinery")] EitrRefinery,
	Custom,
}

/// <summary>
/// Off is 0, so default(Toggle) is Off.
/// </summary>
public enum Toggle
{
	On = 1,
	Off = 0
}

/// <summary>
/// What a magic attack is paid with. Eitr is 0, the default.
/// </summary>
public enum MagicSource
{
	Eitr = 0,
	Stamina = 1,
	Both = 2
}
