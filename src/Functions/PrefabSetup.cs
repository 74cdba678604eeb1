/*
 * Loads the embedded asset bundle once and keeps every prefab and sprite the rest of the plugin
 * uses in public static fields. Init opens the bundle through GetAssetBundleFromResources, then
 * fills each field by asset name with LoadAsset. Armour and cape prefabs go through
 * SwapShader.Swap right after they load. All of this must run before
 * RegisterPrefabsToObjectDB.Init, which reads these fields to register items; until then they hold
 * null despite the null! initialisers. _skullTotem is the exception: it is not loaded here but
 * assigned when RegisterPrefabsToObjectDB clones a game staff.
 */
using System.Linq;
using System.Reflection;
using MagicPlugin.Utils;
using UnityEngine;

namespace MagicPlugin.Functions;

public static class PrefabSetup
{
	// new belts 
	public static AssetBundle _magicBundle = null!;
	/// <summary>
	/// Each belt except the light belt gets an equip status effect attached during registration;
	/// the light belt is registered without one.
	/// </summary>
	public static GameObject _dvergrBelt = null!;
	public static GameObject _eitrBelt = null!;
	public static GameObject _elementalistBelt = null!;
	public static GameObject _hogwartsBelt = null!;
	public static GameObject _lightBelt = null!;
	public static GameObject _necromancerBelt = null!;

	// moved totems
	public static GameObject _crystalTotem = null!;

	// cultist friendly
	public static GameObject _cultistFriendly = null!;
	public static GameObject _attackFireClaw = null!;
	public static GameObject _attackFireClawDouble = null!;
	public static GameObject _attackFlames = null!;

	// new mod staffs
	public static GameObject _eikthyrStaff = null!;
	public static GameObject _lightningStaff = null!;
	
	// foods
	public static GameObject _mountainSoup = null!;
	public static GameObject _mountainStew = null!;
	public static GameObject _mushroomJam = null!;
	public static GameObject _mushroomPie = null!;
	public static GameObject _sautedMeatMushroom = null!;
	
	// all new sets
	// cultist set
	public static GameObject _cultistCape = null!;

	// polar wolf set
	public static GameObject _polarwolfChest = null!;
	/// <summary>
	/// Chest, hood and legs, together with _cultistCape, all receive one shared set status effect
	/// at registration, so a single config change reaches all four pieces.
	/// </summary>
	public static GameObject _polarwolfHood = null!;
	public static GameObject _polarwolfLegs = null!;

	// troll magic set
	public static GameObject _trollMagicCape = null!;
	/// <summary>
	/// Hood and cape share one set status effect at registration.
	/// </summary>
	public static GameObject _trollMagicHood = null!;

	// new staffs
	public static GameObject _arcticStaff = null!;
	public static GameObject _healStaff = null!;

	// modify staffs
	public static GameObject _modersInheritance = null!;
	
	// neck friendly
	public static GameObject _neckFriendly = null!;
	public static GameObject _neckAttack = null!;
	public static GameObject _biteAttack = null!;
	public static GameObject _neckTotem = null!;
	
	// new staffs
	public static GameObject _poisonStaff = null!;
	
	// new sets
	public static GameObject _redWizardCape = null!;
	/// <summary>
	/// These four are registered as plain items; no set effect is attached to them.
	/// </summary>
	public static GameObject _redWizardChest = null!;
	public static GameObject _redWizardHelm = null!;
	public static GameObject _redWizardLegs = null!;
	
	// slimes
	public static GameObject _fierySlimeAttackAOE = null!;
	public static GameObject _fierySlimeFriendly = null!;
	public static GameObject _icySlimeAttackAOE = null!;
	public static GameObject _icySlimeFriendly = null!;
	public static GameObject _lightningSlimeAttackAOE = null!;
	public static GameObject _lightningSlimeFriendly = null!;
	public static GameObject _toxicSlimeAttackAOE = null!;
	public static GameObject _toxicSlimeFriendly = null!;
	
	// new staffs
	public static GameObject _surtlingStaff = null!;
	
	// wolf
	public static GameObject _wolfTotem = null!;
	
	// new staffs
	public static GameObject _yagluthsInheritence = null!;
	
	// skull totem
	public static GameObject _skullTotem = null!;
	/// <summary>
	/// Used to replace the attack projectile of the skull totem, which is cloned from a game staff
	/// rather than loaded as a prefab.
	/// </summary>
	public static GameObject _skullTotemProjectile = null!;
	public static GameObject _armoredSkellies = null!;
	
	// skull totem sprite
	public static Sprite _skullTotemIcon = null!;
	
	// neck totem sprite
	public static Sprite _neckTotemIcon = null!;
	
	// wolf totem sprite
	public static Sprite _wolfTotemIcon = null!;
	
	// crystal totem sprite
	public static Sprite _crystalTotemIcon = null!;

	/// <summary>
	/// Must be called once, before RegisterPrefabsToObjectDB.Init. A name that is missing from the
	/// bundle makes LoadAsset return null, and the failure only shows when a later caller uses that
	/// field.
	/// </summary>
	public static void Init()
	{
		// Throws if the bundle resource can't be matched; see GetAssetBundleFromResources.
		_magicBundle = GetAssetBundleFromResources("magicbundle");

		_dvergrBelt = _magicBundle.LoadAsset<GameObject>("BMP_DvergrBelt");
		_eitrBelt = _magicBundle.LoadAsset<GameObject>("BMP_EitrBelt");
		_elementalistBelt = _magicBundle.LoadAsset<GameObject>("BMP_ElementalistBelt");
		_hogwartsBelt = _magicBundle.LoadAsset<GameObject>("BMP_HogwartsBelt");
		_lightBelt = _magicBundle.LoadAsset<GameObject>("BMP_LightBelt");
		_necromancerBelt = _magicBundle.LoadAsset<GameObject>("BMP_NecromancerBelt");
		_crystalTotem = _magicBundle.LoadAsset<GameObject>("BMP_CrystalTotem");
		
		// cultist friendly
		_cultistFriendly = _magicBundle.LoadAsset<GameObject>("BMP_CultistFriendly");
		_attackFireClaw = _magicBundle.LoadAsset<GameObject>("BMP_CultistFriendly_Attack_Fireclaw");
		_attackFireClawDouble = _magicBundle.LoadAsset<GameObject>("BMP_CultistFriendly_Attack_Fireclaw_Double");
		_attackFlames = _magicBundle.LoadAsset<GameObject>("BMP_CultistFriendly_Attack_Flames");
		
		// eikythr
		_eikthyrStaff = _magicBundle.LoadAsset<GameObject>("BMP_EikthyrsStaff");
		
		// lightning staff
		_lightningStaff = _magicBundle.LoadAsset<GameObject>("BMP_LightningStaff");
		
		// new foods
		_mountainSoup = _magicBundle.LoadAsset<GameObject>("BMP_MountainSoup");
		_mountainStew = _magicBundle.LoadAsset<GameObject>("BMP_MountainStew");
		_mushroomJam = _magicBundle.LoadAsset<GameObject>("BMP_MushroomJam");
		_mushroomPie = _magicBundle.LoadAsset<GameObject>("BMP_MushroomPie");
		_sautedMeatMushroom = _magicBundle.LoadAsset<GameObject>("BMP_SautedMeatMushroom");
		
		// all new sets
		// cultist
		_cultistCape = _magicBundle.LoadAsset<GameObject>("BMP_CultistCape");
		// The swap is applied to the loaded prefab before anything registers it, so registration
		// sees the swapped version; only the cape and armour prefabs get this step.
		SwapShader.Swap(_cultistCape);
		
		// polar wolf
		_polarwolfChest = _magicBundle.LoadAsset<GameObject>("BMP_PolarWolfChest");
		SwapShader.Swap(_polarwolfChest);
		_polarwolfHood = _magicBundle.LoadAsset<GameObject>("BMP_PolarWolfHood");
		SwapShader.Swap(_polarwolfHood);
		_polarwolfLegs = _magicBundle.LoadAsset<GameObject>("BMP_PolarWolfLegs");
		SwapShader.Swap(_polarwolfLegs);
		
		// troll
		_trollMagicCape = _magicBundle.LoadAsset<GameObject>("BMP_TrollMagicCape");
		SwapShader.Swap(_trollMagicCape);
		_trollMagicHood = _magicBundle.LoadAsset<GameObject>("BMP_TrollMagicHood");
		SwapShader.Swap(_trollMagicHood);
		
		// new staffs
		_arcticStaff = _magicBundle.LoadAsset<GameObject>("BMP_ArcticStaff");
		_healStaff = _magicBundle.LoadAsset<GameObject>("BMP_HealStaff");
		
		// modify staffs
		_modersInheritance = _magicBundle.LoadAsset<GameObject>("BMP_ModersInheritence");
		
		// neck friendly
		_neckFriendly = _magicBundle.LoadAsset<GameObject>("BMP_NeckFriendly");
		_neckAttack = _magicBundle.LoadAsset<GameObject>("BMP_NeckFriendly_Attack");
		_biteAttack = _magicBundle.LoadAsset<GameObject>("BMP_NeckFriendly_Biteattack");
		_neckTotem = _magicBundle.LoadAsset<GameObject>("BMP_NeckTotem");
		
		// new staffs
		_poisonStaff = _magicBundle.LoadAsset<GameObject>("BMP_PoisonStaff");
		
		// new sets
		_redWizardCape = _magicBundle.LoadAsset<GameObject>("BMP_RedWizardCape");
		SwapShader.Swap(_redWizardCape);
		_redWizardChest = _magicBundle.LoadAsset<GameObject>("BMP_RedWizardChest");
		SwapShader.Swap(_redWizardChest);
		_redWizardHelm = _magicBundle.LoadAsset<GameObject>("BMP_RedWizardHelm");
		SwapShader.Swap(_redWizardHelm);
		_redWizardLegs = _magicBundle.LoadAsset<GameObject>("BMP_RedWizardLegs");
		SwapShader.Swap(_redWizardLegs);
		
		// slimes
		_fierySlimeAttackAOE = _magicBundle.LoadAsset<GameObject>("BMP_FierySlime_Attack_AOE");
		_fierySlimeFriendly = _magicBundle.LoadAsset<GameObject>("BMP_FierySlime_Friendly");
		
		// LoadAsset matches by exact asset name, so these strings must keep the bundle's Icycle
		// spelling, not the field names' Icy.
		_icySlimeAttackAOE = _magicBundle.LoadAsset<GameObject>("BMP_IcycleSlime_Attack_AOE");
		_icySlimeFriendly = _magicBundle.LoadAsset<GameObject>("BMP_IcycleSlime_Friendly");
		
		_lightningSlimeAttackAOE = _magicBundle.LoadAsset<GameObject>("BMP_LightningSlime_Attack_AOE");
		_lightningSlimeFriendly = _magicBundle.LoadAsset<GameObject>("BMP_LightningSlime_Friendly");
		
		_toxicSlimeAttackAOE = _magicBundle.LoadAsset<GameObject>("BMP_ToxicSlime_Attack_AOE");
		_toxicSlimeFriendly = _magicBundle.LoadAsset<GameObject>("BMP_ToxicSlime_Friendly");
		
		// new staffs
		_surtlingStaff = _magicBundle.LoadAsset<GameObject>("BMP_SurtlingStaff");
		
		// wolf
		_wolfTotem = _magicBundle.LoadAsset<GameObject>("BMP_WolfTotem");
		
		// new staffs
		_yagluthsInheritence = _magicBundle.LoadAsset<GameObject>("BMP_YagluthsInheritence");
		
		// skull totem
		_skullTotemProjectile = _magicBundle.LoadAsset<GameObject>("BMP_SkullTotem_Spawn");

		// These sprites share their names with GameObject assets such as BMP_NeckTotem and
		// BMP_CrystalTotem; the Sprite type argument makes LoadAsset return the sprite rather than
		// the prefab.
		_skullTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_SkullTotem");
		
		_neckTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_NeckTotem");
		
		_crystalTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_CrystalTotem");
		
		_wolfTotemIcon = _magicBundle.LoadAsset<Sprite>("BMP_WolfTotem");
	}

	/// <summary>
	/// Finds the single embedded resource whose name ends with filename; for example, a resource
	/// named &lt;namespace&gt;.magicbundle matches "magicbundle".
	/// </summary>
	private static AssetBundle GetAssetBundleFromResources(string filename)
	{
		Assembly execAssembly = Assembly.GetExecutingAssembly();
		// Single throws InvalidOperationException when no resource name matches or when more than
		// one does, so two resources ending in the same text make Init fail.
		var resourceName = execAssembly.GetManifestResourceNames()
			.Single(str => str.EndsWith(filename));

		// The bundle keeps reading from the stream while it is loaded, so the stream is left open.
		var stream = execAssembly.GetManifestResourceStream(resourceName)!;
		return AssetBundle.LoadFromStream(stream);
	}
}
