/*
 * Builds static registries of skill definitions and serves lookups, skill construction and random
 * rewards from them. Init loads four XML configs into per-category dictionaries. It then scans
 * loaded assemblies for concrete Skill subclasses, strips "Skill_" from each type name to get an
 * id, and files that id into category dictionaries and lists chosen by the letters it contains.
 * Artifacts and cards are further split by grade through reflection on field names. InitFormula
 * runs last because it builds each formula's skill through CreateSkill, and the lookup, reward and
 * random-pick methods then read the same static fields, several of them touching the PlayerManager
 * singleton.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml;
using DG.Tweening;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// All state is static; constructing an instance only preloads a set of missile and effect assets
/// and runs Init when the registries are still empty, using an empty skillIdList as that sign.
/// </summary>
[ExecuteInEditMode]
public class SkillManager
{
	public SkillManager()
	{
		ObjectProp.LoadObject("Stage/Missile/Ball/Skill3001BallPreb");
		ObjectProp.LoadObject("Stage/Missile/Ball/Skill3002BallPreb");
		ObjectProp.LoadObject("Stage/Missile/Ball/Skill2002BallPreb");
		ObjectProp.LoadObject("Stage/Missile/Ball/Skill3003BallPreb");
		ObjectProp.LoadObject("Effect/Skill/Boom/BigBoom1/Explosion");
		ObjectProp.LoadObject(Effect.FireBoom1);
		ObjectProp.LoadObject("Effect/Ball/Fire/FireEffect1");
		ObjectProp.LoadObject(Effect.IceBuff1);
		ObjectProp.LoadObject(Effect.ThunderCircle1);
		// skillIdList stays empty until Init registers its first id, so later constructions skip
		// the full reload.
		if (SkillManager.skillIdList.Count == 0)
		{
			SkillManager.Init();
		}
	}

	/// <summary>
	/// Parses one config whose root element is Code into a fresh dictionary keyed by id and assigns
	/// it through the ref parameter, so the static field passed in is replaced rather than added
	/// to. id, icon and grade are read from every element; an absent or non-numeric grade makes
	/// int.Parse throw, and a repeated id makes Dictionary.Add throw.
	/// </summary>
	private static void InitSkill(string url, ref Dictionary<string, SkillData> dic)
	{
		dic = new Dictionary<string, SkillData>();
		XmlDocument xmlDocument = new XmlDocument();
		// Resources.Load takes a path without extension under a Resources folder; the cast expects
		// the asset to be a TextAsset.
		xmlDocument.LoadXml(((TextAsset)Resources.Load(url)).text);
		foreach (object obj in ((XmlNode)xmlDocument).SelectSingleNode("Code").ChildNodes)
		{
			XmlNode xmlNode = (XmlNode)obj;
			// Comment nodes among the children are skipped; every other child is treated as an
			// element.
			if (!(xmlNode is XmlComment))
			{
				XmlElement xmlElement = xmlNode as XmlElement;
				SkillData skillData = new SkillData();
				skillData.id = xmlElement.GetAttribute("id");
				skillData.skill.iconId = xmlElement.GetAttribute("icon");
				skillData.skill.grade = int.Parse(xmlElement.GetAttribute("grade"));
				if (xmlElement.HasAttribute("chest"))
				{
					skillData.chest = int.Parse(xmlElement.GetAttribute("chest"));
				}
				if (xmlElement.HasAttribute("rootId"))
				{
					skillData.skill.rootId = xmlElement.GetAttribute("rootId");
				}
				if (xmlElement.HasAttribute("max"))
				{
					skillData.skill.maxLevel = int.Parse(xmlElement.GetAttribute("max"));
				}
				if (xmlElement.HasAttribute("only"))
				{
					// Only the exact value 1 sets isOnly; 0, 2 or any other integer leaves it
					// false.
					skillData.skill.isOnly = (int.Parse(xmlElement.GetAttribute("only")) == 1);
				}
				if (xmlElement.HasAttribute("discard"))
				{
					// Any non-empty value counts as discarded, including "0" or "false".
					skillData.skill.discard = (xmlElement.GetAttribute("discard") != "");
				}
				if (xmlElement.HasAttribute("element"))
				{
					// The element attribute needs at least six comma-separated integers in the
					// fixed order physical, fire, ice, thunder, dark, light; "0,10,0,0,0,0" gives
					// fire 10 and the rest 0, while fewer than six parts makes the indexing throw.
					string[] array = xmlElement.GetAttribute("element").Split(new char[]
					{
						','
					});
					skillData.skill.physical = int.Parse(array[0]);
					skillData.skill.fire = int.Parse(array[1]);
					skillData.skill.ice = int.Parse(array[2]);
					skillData.skill.thunder = int.Parse(array[3]);
					skillData.skill.dark = int.Parse(array[4]);
					skillData.skill.light = int.Parse(array[5]);
				}
				dic.Add(skillData.id, skillData);
			}
		}
	}

	/// <summary>
	/// Picks one artifact id from the pools of grades 1 to 4, leaving out any grade whose digit
	/// appears in value; for example "13" leaves only grades 2 and 4. Each pool holds only ids that
	/// pass GetCanUseArtifactList. If every allowed pool is empty, indexing the empty list throws.
	/// </summary>
	public static string GetRandomArtifact(string value)
	{
		List<string> list = new List<string>();
		if (!value.Contains("1"))
		{
			list.AddRange(SkillManager.GetCanUseArtifactList(SkillManager.artifact1List));
		}
		if (!value.Contains("2"))
		{
			list.AddRange(SkillManager.GetCanUseArtifactList(SkillManager.artifact2List));
		}
		if (!value.Contains("3"))
		{
			list.AddRange(SkillManager.GetCanUseArtifactList(SkillManager.artifact3List));
		}
		if (!value.Contains("4"))
		{
			list.AddRange(SkillManager.GetCanUseArtifactList(SkillManager.artifact4List));
		}
		int num = 0;
		string text = "";
		while (text == "")
		{
			text = list[UnityEngine.Random.Range(0, list.Count)];
			List<Skill> skills = Singleton<PlayerManager>.Instance.GetSkills(text);
			// GetSkills returns the player's copies of the picked id; when the player already has
			// it and it is marked isOnly or already at maxLevel, the pick is replaced by the fixed
			// id "S1000000".
			if (skills.Count != 0)
			{
				if (skills[0].isOnly || skills[0].level >= skills[0].maxLevel)
				{
					text = "S1000000";
				}
				num++;
			}
			if (num > 20)
			{
				text = "S1000000";
				num = 0;
			}
		}
		return text;
	}

	/// <summary>
	/// Keeps the input order of value and returns a new list, leaving the source list untouched.
	/// </summary>
	public static List<string> GetCanUseArtifactList(List<string> value)
	{
		List<string> list = new List<string>();
		foreach (string text in value)
		{
			// An id is listed once, and only when it is both unlocked and not held by the
			// artifact controller.
			if (Singleton<PlayerManager>.Instance.HasUnlockSkill(text) && Singleton<PlayerManager>.Instance.skillArtifactController.GetSkillByUniqueID(text) == null)
			{
				list.Add(text);
			}
		}
		return list;
	}

	/// <summary>
	/// Rebuilds the category dictionaries and most lists, loads the four XML configs, registers
	/// each concrete Skill subclass found by reflection, and finally builds formulas. Ids are
	/// tested with Contains for each category letter rather than by first character, so an id
	/// holding several of those letters passes through each matching branch, and the SkillData from
	/// the last matching branch is the one added to skillDictionary, skillIdList and skillDataList.
	/// </summary>
	public static void Init()
	{
		SkillManager.skillDictionary = new Dictionary<string, SkillData>();
		SkillManager.unitDictionary = new Dictionary<string, SkillData>();
		SkillManager.artifactDictionary = new Dictionary<string, SkillData>();
		SkillManager.artifact1Dictionary = new Dictionary<string, SkillData>();
		SkillManager.artifact2Dictionary = new Dictionary<string, SkillData>();
		SkillManager.artifact3Dictionary = new Dictionary<string, SkillData>();
		SkillManager.artifact4Dictionary = new Dictionary<string, SkillData>();
		SkillManager.artifact5Dictionary = new Dictionary<string, SkillData>();
		SkillManager.artifact6Dictionary = new Dictionary<string, SkillData>();
		SkillManager.artifact7Dictionary = new Dictionary<string, SkillData>();
		SkillManager.artifact8Dictionary = new Dictionary<string, SkillData>();
		SkillManager.artifact9Dictionary = new Dictionary<string, SkillData>();
		SkillManager.artifact10Dictionary = new Dictionary<string, SkillData>();
		SkillManager.artifact99Dictionary = new Dictionary<string, SkillData>();
		SkillManager.abilityDictionary = new Dictionary<string, SkillData>();
		SkillManager.cardDictionary = new Dictionary<string, SkillData>();
		SkillManager.cardDiscardDictionary = new Dictionary<string, SkillData>();
		SkillManager.card1Dictionary = new Dictionary<string, SkillData>();
		SkillManager.card2Dictionary = new Dictionary<string, SkillData>();
		SkillManager.card3Dictionary = new Dictionary<string, SkillData>();
		SkillManager.card4Dictionary = new Dictionary<string, SkillData>();
		SkillManager.card5Dictionary = new Dictionary<string, SkillData>();
		SkillManager.card6Dictionary = new Dictionary<string, SkillData>();
		SkillManager.card7Dictionary = new Dictionary<string, SkillData>();
		SkillManager.card8Dictionary = new Dictionary<string, SkillData>();
		SkillManager.card9Dictionary = new Dictionary<string, SkillData>();
		SkillManager.card10Dictionary = new Dictionary<string, SkillData>();
		SkillManager.eyesDictionary = new Dictionary<string, SkillData>();
		SkillManager.petDictionary = new Dictionary<string, SkillData>();
		SkillManager.heroDictionary = new Dictionary<string, SkillData>();
		SkillManager.monsterDictionary = new Dictionary<string, SkillData>();
		SkillManager.factorDictionary = new Dictionary<string, SkillData>();
		SkillManager.equipDictionary = new Dictionary<string, SkillData>();
		SkillManager.arrowDictionary = new Dictionary<string, SkillData>();
		SkillManager.talentDictionary = new Dictionary<string, SkillData>();
		SkillManager.artifactList = new List<string>();
		SkillManager.abilityList = new List<string>();
		SkillManager.cardList = new List<string>();
		SkillManager.eyesList = new List<string>();
		SkillManager.petList = new List<string>();
		SkillManager.petUseList = new List<string>();
		SkillManager.heroList = new List<string>();
		SkillManager.monsterList = new List<string>();
		SkillManager.factorList = new List<string>();
		SkillManager.arrowList = new List<string>();
		SkillManager.talentList = new List<string>();
		SkillManager.equip1List = new List<string>();
		SkillManager.equip2List = new List<string>();
		SkillManager.equip3List = new List<string>();
		// Configs must load before the type scan, because the scan looks up and mutates the config
		// entries for artifact, card, ability and pet ids; such types without a config row get a
		// default SkillData instead.
		SkillManager.InitSkill("Config/Skill/ArtifactSkillConfig", ref SkillManager.artifactDictionary);
		SkillManager.InitSkill("Config/Skill/CardSkillConfig", ref SkillManager.cardDictionary);
		SkillManager.InitSkill("Config/Skill/AbilitySkillConfig", ref SkillManager.abilityDictionary);
		SkillManager.InitSkill("Config/Skill/PetSkillConfig", ref SkillManager.petDictionary);
		// Only assemblies already loaded into the current AppDomain are scanned, so a Skill
		// subclass in an assembly not yet loaded is not registered.
		Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();
		for (int i = 0; i < assemblies.Length; i++)
		{
			foreach (Type type in assemblies[i].GetTypes())
			{
				if (typeof(Skill).IsAssignableFrom(type) && type.IsClass && !type.IsAbstract)
				{
					SkillData skillData = null;
					string text = "";
					// A type name without "Skill_" leaves text empty, so no letter test matches
					// and the type is not registered; a type named Skill_C2 gives the id "C2".
					if (type.Name.Contains("Skill_"))
					{
						text = type.Name.Replace("Skill_", "");
					}
					if (text.Contains("S"))
					{
						if (!SkillManager.artifactDictionary.ContainsKey(text))
						{
							SkillData skillData2 = new SkillData();
							skillData2.id = text;
							SkillManager.artifactDictionary.Add(skillData2.id, skillData2);
						}
						skillData = SkillManager.artifactDictionary[text];
						// The next two statements find the fields artifactNDictionary and
						// artifactNList by building their names from the grade, so grade 3 fills
						// artifact3Dictionary and artifact3List; a grade with no such field makes
						// GetField return null and the call throw.
						skillData.chestLevel = 1;
						(typeof(SkillManager).GetField("artifact" + skillData.skill.grade + "Dictionary", BindingFlags.Static | BindingFlags.Public).GetValue(null) as Dictionary<string, SkillData>).Add(skillData.id, skillData);
						(typeof(SkillManager).GetField("artifact" + skillData.skill.grade + "List", BindingFlags.Static | BindingFlags.Public).GetValue(null) as List<string>).Add(skillData.id);
						SkillManager.artifactList.Add(skillData.id);
						// Artifacts whose chest is 0 are added to the player's unlocked list at
						// chestLevel 1 unless the id is already there.
						if (skillData.chest == 0 && !Singleton<PlayerManager>.Instance.unlockSkillList.ContainsKey(skillData.id))
						{
							Singleton<PlayerManager>.Instance.unlockSkillList.Add(skillData.id, skillData.chestLevel);
						}
					}
					if (text.Contains("C"))
					{
						if (!SkillManager.cardDictionary.ContainsKey(text))
						{
							SkillData skillData3 = new SkillData();
							skillData3.id = text;
							SkillManager.cardDictionary.Add(skillData3.id, skillData3);
						}
						skillData = SkillManager.cardDictionary[text];
						// Discarded cards go only to cardDiscardDictionary, and continue skips
						// every remaining letter test and the final registration, so they never
						// reach skillDictionary; CreateSkill falls back to cardDiscardDictionary
						// for them.
						if (skillData.skill.discard)
						{
							SkillManager.cardDiscardDictionary.Add(skillData.id, skillData);
							continue;
						}
						else
						{
							// As with artifacts, the card grade selects the fields card1 to card10
							// by name, and an unmatched grade makes the reflection call throw.
							skillData.chestLevel = 1;
							(typeof(SkillManager).GetField("card" + skillData.skill.grade + "Dictionary", BindingFlags.Static | BindingFlags.Public).GetValue(null) as Dictionary<string, SkillData>).Add(skillData.id, skillData);
							(typeof(SkillManager).GetField("card" + skillData.skill.grade + "List", BindingFlags.Static | BindingFlags.Public).GetValue(null) as List<string>).Add(skillData.id);
							SkillManager.cardList.Add(skillData.id);
							if (skillData.chest == 0 && !Singleton<PlayerManager>.Instance.unlockSkillList.ContainsKey(skillData.id))
							{
								Singleton<PlayerManager>.Instance.unlockSkillList.Add(skillData.id, skillData.chestLevel);
							}
						}
					}
					if (text.Contains("A"))
					{
						if (!SkillManager.abilityDictionary.ContainsKey(text))
						{
							SkillData skillData4 = new SkillData();
							skillData4.id = text;
							SkillManager.abilityDictionary.Add(skillData4.id, skillData4);
						}
						skillData = SkillManager.abilityDictionary[text];
						// Abilities take chestLevel from their configured max level.
						skillData.chestLevel = skillData.skill.maxLevel;
						SkillManager.abilityList.Add(text);
					}
					if (text.Contains("E"))
					{
						// Ids in this and the later single-letter branches have no config file, so
						// a fresh SkillData with default values is made; a second type yielding
						// the same id makes Add throw.
						skillData = new SkillData();
						skillData.id = text;
						skillData.chestLevel = skillData.skill.maxLevel;
						SkillManager.eyesDictionary.Add(skillData.id, skillData);
						SkillManager.eyesList.Add(text);
					}
					if (text.Contains("P"))
					{
						if (!SkillManager.petDictionary.ContainsKey(text))
						{
							SkillData skillData5 = new SkillData();
							skillData5.id = text;
							SkillManager.petDictionary.Add(skillData5.id, skillData5);
						}
						skillData = SkillManager.petDictionary[text];
						SkillManager.petList.Add(text);
						// Every pet id goes to petList; only those whose chest is not 1 also go to
						// petUseList.
						if (skillData.chest != 1)
						{
							SkillManager.petUseList.Add(text);
						}
					}
					if (text.Contains("H"))
					{
						skillData = new SkillData();
						skillData.id = text;
						// Hero entries get a fixed maxLevel of 200 and keep the default
						// chestLevel.
						skillData.skill.maxLevel = 200;
						SkillManager.heroDictionary.Add(skillData.id, skillData);
						SkillManager.heroList.Add(text);
					}
					if (text.Contains("M"))
					{
						skillData = new SkillData();
						skillData.id = text;
						skillData.chestLevel = skillData.skill.maxLevel;
						SkillManager.monsterDictionary.Add(skillData.id, skillData);
						SkillManager.monsterList.Add(text);
					}
					if (text.Contains("F"))
					{
						skillData = new SkillData();
						skillData.id = text;
						skillData.chestLevel = skillData.skill.maxLevel;
						SkillManager.factorDictionary.Add(skillData.id, skillData);
						SkillManager.factorList.Add(text);
					}
					if (text.Contains("T"))
					{
						skillData = new SkillData();
						skillData.id = text;
						skillData.chestLevel = skillData.skill.maxLevel;
						SkillManager.equipDictionary.Add(skillData.id, skillData);
						// The switch reads skill.index from this new SkillData; only index 1, 2 or
						// 3 adds the id to an equipment list.
						switch (skillData.skill.index)
						{
						case 1:
							SkillManager.equip1List.Add(text);
							break;
						case 2:
							SkillManager.equip2List.Add(text);
							break;
						case 3:
							SkillManager.equip3List.Add(text);
							break;
						}
					}
					if (text.Contains("U"))
					{
						skillData = new SkillData();
						skillData.id = text;
						skillData.chestLevel = skillData.skill.maxLevel;
						SkillManager.unitDictionary.Add(skillData.id, skillData);
						SkillManager.unitList.Add(text);
					}
					if (text.Contains("R"))
					{
						skillData = new SkillData();
						skillData.id = text;
						skillData.chestLevel = skillData.skill.maxLevel;
						SkillManager.arrowDictionary.Add(skillData.id, skillData);
						SkillManager.arrowList.Add(text);
					}
					if (text.Contains("L"))
					{
						skillData = new SkillData();
						skillData.id = text;
						skillData.chestLevel = skillData.skill.maxLevel;
						SkillManager.talentDictionary.Add(skillData.id, skillData);
						SkillManager.talentList.Add(text);
					}
					// skillData is null only when no letter branch matched; an id already present
					// in skillDictionary makes Add throw.
					if (skillData != null)
					{
						SkillManager.skillDictionary.Add(skillData.id, skillData);
						SkillManager.skillIdList.Add(skillData.id);
						SkillManager.skillDataList.Add(skillData);
					}
				}
			}
		}
		// Must follow the scan, since InitFormula creates skills through CreateSkill, which copies
		// values from skillDictionary.
		SkillManager.InitFormula();
	}

	/// <summary>
	/// Type.GetType with a bare name searches only the calling assembly and the core library, so a
	/// Skill_ class elsewhere is not found and null is returned.
	/// </summary>
	public static Type GetSkillType(string id)
	{
		return Type.GetType("Skill_" + id);
	}

	/// <summary>
	/// Linear scan of skillDataList, returning the first entry with this id, or null.
	/// </summary>
	public static SkillData GetSkillData(string id)
	{
		foreach (SkillData skillData in SkillManager.skillDataList)
		{
			if (id == skillData.id)
			{
				return skillData;
			}
		}
		return null;
	}

	/// <summary>
	/// Builds the skill through the id-and-level overload, then restores saved state; exp is parsed
	/// as a BigInteger, so a non-numeric string throws FormatException.
	/// </summary>
	public static Skill CreateSkill(SkillVO vo)
	{
		Skill skill = SkillManager.CreateSkill(vo.id, vo.level);
		skill.exp = System.Numerics.BigInteger.Parse(vo.exp);
		skill.isLock = vo.isLock;
		skill.index = vo.index;
		return skill;
	}

	/// <summary>
	/// When no Skill_ type exists for the id, returns a plain Skill with no config values rather
	/// than null. Otherwise Activator.CreateInstance needs a public parameterless constructor.
	/// Values come from skillDictionary when present; discarded cards get only grade, maxLevel and
	/// discard from cardDiscardDictionary, and ids in neither keep whatever the subclass sets.
	/// </summary>
	public static Skill CreateSkill(string id, int level = 1)
	{
		Skill skill = new Skill();
		if (SkillManager.GetSkillType(id) == null)
		{
			return skill;
		}
		skill = (Activator.CreateInstance(SkillManager.GetSkillType(id)) as Skill);
		skill.levelOriginal = level;
		if (SkillManager.skillDictionary.ContainsKey(id))
		{
			skill.physical = SkillManager.skillDictionary[id].skill.physical;
			skill.fire = SkillManager.skillDictionary[id].skill.fire;
			skill.ice = SkillManager.skillDictionary[id].skill.ice;
			skill.thunder = SkillManager.skillDictionary[id].skill.thunder;
			skill.dark = SkillManager.skillDictionary[id].skill.dark;
			skill.light = SkillManager.skillDictionary[id].skill.light;
			skill.grade = SkillManager.skillDictionary[id].skill.grade;
			skill.maxLevel = SkillManager.skillDictionary[id].skill.maxLevel;
			skill.rootId = SkillManager.skillDictionary[id].skill.rootId;
			skill.discard = SkillManager.skillDictionary[id].skill.discard;
			skill.isOnly = SkillManager.skillDictionary[id].skill.isOnly;
		}
		else if (SkillManager.cardDiscardDictionary.ContainsKey(id))
		{
			skill.grade = SkillManager.cardDiscardDictionary[id].skill.grade;
			skill.maxLevel = SkillManager.cardDiscardDictionary[id].skill.maxLevel;
			skill.discard = SkillManager.cardDiscardDictionary[id].skill.discard;
		}
		return skill;
	}

	/// <summary>
	/// Prefers the localized string under Skill_&lt;id&gt;_Name; when that is empty it reads a Name
	/// property with a null target, as for a static property, and then falls back to the id itself.
	/// An id with no Skill_ type and no localized name yields "".
	/// </summary>
	public static string GetSkillName(string id)
	{
		if (("Skill_" + id + "_Name").L() == "")
		{
			Type skillType = SkillManager.GetSkillType(id);
			if (skillType == null)
			{
				return "";
			}
			if (skillType.GetProperty("Name") == null)
			{
				return id.ToString();
			}
			string text = skillType.GetProperty("Name").GetValue(null, null).ToString();
			if (text == "")
			{
				return id.ToString();
			}
			return text;
		}
		else
		{
			return LanguageManager.E("Skill_" + id + "_Name");
		}
	}

	/// <summary>
	/// Appends a parenthesized category label chosen by the id's first letter; since the tested
	/// letters differ, at most one label is added, and ids starting with any other letter, such as
	/// H or M, get none. An empty name short-circuits to "".
	/// </summary>
	public static string GetSkillFullName(string id)
	{
		string text = SkillManager.GetSkillName(id);
		if (text == "")
		{
			return "";
		}
		if (id.StartsWith("A"))
		{
			text += " (能力)";
		}
		if (id.StartsWith("S"))
		{
			text += " (神器)";
		}
		if (id.StartsWith("E"))
		{
			text += " (事件)";
		}
		if (id.StartsWith("C"))
		{
			text += " (技能)";
		}
		if (id.StartsWith("P"))
		{
			text += " (宠物)";
		}
		if (id.StartsWith("T"))
		{
			text += " (装备)";
		}
		return text;
	}

	/// <summary>
	/// Initializes lazily, then writes level into the shared SkillData template's skill before
	/// reading fullValueTips, so the template keeps that level for later readers. Ids absent from
	/// skillDictionary, such as discarded cards, make the indexer throw KeyNotFoundException.
	/// </summary>
	public static string GetSkillTip(string id, int level)
	{
		if (SkillManager.skillIdList.Count == 0)
		{
			SkillManager.Init();
		}
		SkillManager.skillDictionary[id].skill.levelOriginal = level;
		return SkillManager.skillDictionary[id].skill.fullValueTips;
	}

	/// <summary>
	/// An id with no Skill_ type gives a null Type, and IsAssignableFrom(null) returns false.
	/// </summary>
	public static bool IsActive(string id)
	{
		return typeof(IActiveSkill).IsAssignableFrom(SkillManager.GetSkillType(id));
	}

	/// <summary>
	/// Tests Contains in the order A, S, C, H, F, P, so the first of those letters found anywhere
	/// in the id picks the folder; ids matching none fall back to the Talent folder, the same one
	/// used for H.
	/// </summary>
	public static Sprite GetSkillSprite(string id)
	{
		if (id.Contains("A"))
		{
			return Resources.Load<Sprite>("Image/Ability/" + id);
		}
		if (id.Contains("S"))
		{
			return Resources.Load<Sprite>("Image/Artifact/" + id);
		}
		if (id.Contains("C"))
		{
			return Resources.Load<Sprite>("Image/Card/" + id);
		}
		if (id.Contains("H"))
		{
			return Resources.Load<Sprite>("Image/Talent/" + id);
		}
		if (id.Contains("F"))
		{
			return Resources.Load<Sprite>("Image/Factor/" + id);
		}
		if (id.Contains("P"))
		{
			return Resources.Load<Sprite>("Image/Pet/" + id);
		}
		return Resources.Load<Sprite>("Image/Talent/" + id);
	}

	/// <summary>
	/// Each non-comment element names a result skill in its skill attribute and ingredients in data
	/// separated by semicolons; data "C1;C2" files the formula under keys C1 and C2 in
	/// skillFormulaBySkillDictionary. The result skill is created at level 1 and its grade keys
	/// skillFormulaByGradeDictionary.
	/// </summary>
	public static void InitFormula()
	{
		SkillManager.skillFormulaList = new List<SkillFormula>();
		XmlDocument xmlDocument = new XmlDocument();
		xmlDocument.LoadXml(((TextAsset)Resources.Load("Config/Skill/SkillFormulaConfig")).text);
		SkillManager.formulaNodeList = ((XmlNode)xmlDocument).SelectSingleNode("Code").ChildNodes;
		foreach (object obj in SkillManager.formulaNodeList)
		{
			XmlNode xmlNode = (XmlNode)obj;
			if (!(xmlNode is XmlComment))
			{
				XmlElement xmlElement = xmlNode as XmlElement;
				// The formula's id comes from NumberUtils.GetGuid, not from the config.
				string guid = NumberUtils.GetGuid();
				SkillFormula skillFormula = new SkillFormula();
				skillFormula.id = guid;
				string[] array = xmlElement.GetAttribute("data").Split(new char[]
				{
					';'
				});
				for (int i = 0; i < array.Length; i++)
				{
					string item = array[i];
					skillFormula.list.Add(item);
					// A repeated ingredient within one data string adds the same formula twice to
					// that key's list.
					if (!SkillManager.skillFormulaBySkillDictionary.ContainsKey(item))
					{
						Dictionary<string, List<SkillFormula>> dictionary = SkillManager.skillFormulaBySkillDictionary;
						string key = item;
						List<SkillFormula> list = new List<SkillFormula>();
						list.Add(skillFormula);
						dictionary.Add(key, list);
					}
					else
					{
						SkillManager.skillFormulaBySkillDictionary[item].Add(skillFormula);
					}
				}
				// An unknown skill id still yields a plain Skill here, so the formula is kept and
				// filed under that Skill's grade.
				Skill skill = SkillManager.CreateSkill(xmlElement.GetAttribute("skill"), 1);
				skillFormula.skill = skill;
				SkillManager.skillFormulaList.Add(skillFormula);
				if (!SkillManager.skillFormulaByGradeDictionary.ContainsKey(skill.grade))
				{
					SkillManager.skillFormulaByGradeDictionary[skill.grade] = new List<SkillFormula>();
				}
				SkillManager.skillFormulaByGradeDictionary[skill.grade].Add(skillFormula);
			}
		}
	}

	/// <summary>
	/// Sorts ascending by hasCount and then reverses, giving descending order; the passed list is
	/// reordered in place and also returned. List.Sort is unstable, so entries with equal hasCount
	/// have no guaranteed order.
	/// </summary>
	public static List<SkillFormula> SortFormula(List<SkillFormula> list)
	{
		list.Sort((SkillFormula p, SkillFormula p1) => p.hasCount.CompareTo(p1.hasCount));
		list.Reverse();
		return list;
	}

	/// <summary>
	/// Tests every formula against the player's passive skills through Has, keeping config order.
	/// </summary>
	public static List<SkillFormula> HasFormula()
	{
		List<SkillFormula> list = new List<SkillFormula>();
		foreach (SkillFormula skillFormula in SkillManager.skillFormulaList)
		{
			if (skillFormula.Has(Singleton<PlayerManager>.Instance.player.skillCardController.passiveSkillList))
			{
				list.Add(skillFormula);
			}
		}
		return list;
	}

	/// <summary>
	/// Linear scan in config order; skillFormulaByGradeDictionary holds the same grouping built at
	/// load time.
	/// </summary>
	public static List<SkillFormula> GetFormulaByGrade(int g)
	{
		List<SkillFormula> list = new List<SkillFormula>();
		foreach (SkillFormula skillFormula in SkillManager.skillFormulaList)
		{
			if (skillFormula.skill.grade == g)
			{
				list.Add(skillFormula);
			}
		}
		return list;
	}

	/// <summary>
	/// Returns null for fewer than two skills; otherwise the first formula in config order whose
	/// Same accepts the list, or null.
	/// </summary>
	public static SkillFormula GetSkillFormula(List<Skill> list)
	{
		if (list.Count <= 1)
		{
			return null;
		}
		foreach (SkillFormula skillFormula in SkillManager.skillFormulaList)
		{
			if (skillFormula.Same(list))
			{
				return skillFormula;
			}
		}
		return null;
	}

	/// <summary>
	/// Rolls grade chances from 5 down to 1 with the device data's rates, and the first success
	/// picks a random card of that grade at a level from GetSkillLevel. If every roll fails, grade
	/// 2 is used when rateGrade1 is 0 but rateGrade2 is not, grade 3 when both are 0 but rateGrade3
	/// is not, and grade 1 otherwise. An empty list for the chosen grade makes the indexing throw.
	/// </summary>
	public static Skill GetRandomSkill1()
	{
		if (Singleton<PlayerManager>.Instance.player.deviceRole.deviceData.rateGrade5.R())
		{
			return SkillManager.CreateSkill(SkillManager.card5List[UnityEngine.Random.Range(0, SkillManager.card5List.Count)], SkillManager.GetSkillLevel());
		}
		if (Singleton<PlayerManager>.Instance.player.deviceRole.deviceData.rateGrade4.R())
		{
			return SkillManager.CreateSkill(SkillManager.card4List[UnityEngine.Random.Range(0, SkillManager.card4List.Count)], SkillManager.GetSkillLevel());
		}
		if (Singleton<PlayerManager>.Instance.player.deviceRole.deviceData.rateGrade3.R())
		{
			return SkillManager.CreateSkill(SkillManager.card3List[UnityEngine.Random.Range(0, SkillManager.card3List.Count)], SkillManager.GetSkillLevel());
		}
		if (Singleton<PlayerManager>.Instance.player.deviceRole.deviceData.rateGrade2.R())
		{
			return SkillManager.CreateSkill(SkillManager.card2List[UnityEngine.Random.Range(0, SkillManager.card2List.Count)], SkillManager.GetSkillLevel());
		}
		if (Singleton<PlayerManager>.Instance.player.deviceRole.deviceData.rateGrade1.R())
		{
			return SkillManager.CreateSkill(SkillManager.card1List[UnityEngine.Random.Range(0, SkillManager.card1List.Count)], SkillManager.GetSkillLevel());
		}
		if (Singleton<PlayerManager>.Instance.player.deviceRole.deviceData.rateGrade1 == 0f && Singleton<PlayerManager>.Instance.player.deviceRole.deviceData.rateGrade2 != 0f)
		{
			return SkillManager.CreateSkill(SkillManager.card2List[UnityEngine.Random.Range(0, SkillManager.card2List.Count)], SkillManager.GetSkillLevel());
		}
		if (Singleton<PlayerManager>.Instance.player.deviceRole.deviceData.rateGrade1 == 0f && Singleton<PlayerManager>.Instance.player.deviceRole.deviceData.rateGrade2 == 0f && Singleton<PlayerManager>.Instance.player.deviceRole.deviceData.rateGrade3 != 0f)
		{
			return SkillManager.CreateSkill(SkillManager.card3List[UnityEngine.Random.Range(0, SkillManager.card3List.Count)], SkillManager.GetSkillLevel());
		}
		return SkillManager.CreateSkill(SkillManager.card1List[UnityEngine.Random.Range(0, SkillManager.card1List.Count)], SkillManager.GetSkillLevel());
	}

	/// <summary>
	/// Creates a level-1 skill for every pet id and keeps those whose rootId equals id, so each
	/// call builds one instance per pet.
	/// </summary>
	private static List<Skill> GetPetSkillByRootId(string id)
	{
		List<Skill> list = new List<Skill>();
		foreach (string id2 in SkillManager.petList)
		{
			Skill skill = SkillManager.CreateSkill(id2, 1);
			if (skill.rootId == id)
			{
				list.Add(skill);
			}
		}
		return list;
	}

	/// <summary>
	/// Keeps the first skill with the highest grade, since ties do not replace it; an empty list,
	/// or one where every grade is 0 or less, returns null.
	/// </summary>
	public static Skill GetMaxGradeSkill(List<Skill> list)
	{
		int num = 0;
		Skill result = null;
		foreach (Skill skill in list)
		{
			if (skill.grade > num)
			{
				num = skill.grade;
				result = skill;
			}
		}
		return result;
	}

	/// <summary>
	/// Integer Random.Range excludes its upper bound, hence level + 1; the lower bound is level
	/// minus 80, floored at 1. At level 100 the result lies in 20..100; at level 50 it lies in
	/// 1..50.
	/// </summary>
	private static int GetSkillLevel()
	{
		int num = Singleton<PlayerManager>.Instance.player.deviceRole.level - 80;
		if (num <= 0)
		{
			num = 1;
		}
		return UnityEngine.Random.Range(num, Singleton<PlayerManager>.Instance.player.deviceRole.level + 1);
	}

	/// <summary>
	/// Splits on "&amp;SkillSaveData&amp;", ignoring case, and wraps each non-empty piece as a
	/// SkillSaveData's code; empty pieces, such as the one after a trailing separator, are dropped.
	/// </summary>
	public static List<SkillSaveData> GetSkillReward(string value)
	{
		List<SkillSaveData> list = new List<SkillSaveData>();
		foreach (string text in System.Text.RegularExpressions.Regex.Split(value, "&SkillSaveData&", System.Text.RegularExpressions.RegexOptions.IgnoreCase))
		{
			if (!string.IsNullOrEmpty(text))
			{
				SkillSaveData skillSaveData = new SkillSaveData();
				skillSaveData.code = text;
				list.Add(skillSaveData);
			}
		}
		return list;
	}

	/// <summary>
	/// Builds value reward entries, each ending with the separator that GetSkillReward splits on;
	/// level 3 draws from higher grade pools than any other level.
	/// </summary>
	public static string GetArtifactReward(int level, int value)
	{
		string text = "";
		for (int i = 0; i < value; i++)
		{
			SkillSaveData skillSaveData = new SkillSaveData();
			int num = 0;
			string text2 = "";
			while (text2 == "")
			{
				// Level 3 starts from grade 3, then a roll on 0.2 switches to grade 4 and a roll
				// on 0.01 to grade 5; a later successful roll overrides an earlier one.
				if (level == 3)
				{
					text2 = SkillManager.artifact3List[UnityEngine.Random.Range(0, SkillManager.artifact3List.Count)];
					if (0.2f.R())
					{
						text2 = SkillManager.artifact4List[UnityEngine.Random.Range(0, SkillManager.artifact4List.Count)];
					}
					if (0.01f.R())
					{
						text2 = SkillManager.artifact5List[UnityEngine.Random.Range(0, SkillManager.artifact5List.Count)];
					}
				}
				else
				{
					// Any other level starts from grade 1, with rolls on 0.5 and 0.1 switching to
					// grades 2 and 3; the grade-3 roll wins if both succeed.
					text2 = SkillManager.artifact1List[UnityEngine.Random.Range(0, SkillManager.artifact1List.Count)];
					if (0.5f.R())
					{
						text2 = SkillManager.artifact2List[UnityEngine.Random.Range(0, SkillManager.artifact2List.Count)];
					}
					if (0.1f.R())
					{
						text2 = SkillManager.artifact3List[UnityEngine.Random.Range(0, SkillManager.artifact3List.Count)];
					}
				}
				List<Skill> skills = Singleton<PlayerManager>.Instance.GetSkills(text2);
				if (skills.Count != 0)
				{
					// The held-artifact check here uses maxLevel 1 where GetRandomArtifact uses
					// isOnly, and likewise substitutes "S1000000".
					if (skills[0].maxLevel == 1 || skills[0].level >= skills[0].maxLevel)
					{
						text2 = "S1000000";
					}
					num++;
				}
				if (num > 20)
				{
					text2 = "";
					num = 0;
				}
			}
			// id and level are set before code is read, so the appended code reflects this pick.
			skillSaveData.id = text2;
			skillSaveData.level = 1;
			text = text + skillSaveData.code + "&SkillSaveData&";
		}
		return text;
	}

	/// <summary>
	/// Holds every registered SkillData by id, filled by Init; discarded cards are left out.
	/// </summary>
	public static Dictionary<string, SkillData> skillDictionary;

	public static Dictionary<string, SkillData> unitDictionary;

	public static Dictionary<string, SkillData> artifactDictionary;

	/// <summary>
	/// The artifactNDictionary and artifactNList fields are found by name through reflection in
	/// Init from an artifact's grade, so renaming or removing one breaks registration of that
	/// grade.
	/// </summary>
	public static Dictionary<string, SkillData> artifact1Dictionary;

	public static Dictionary<string, SkillData> artifact2Dictionary;

	public static Dictionary<string, SkillData> artifact3Dictionary;

	public static Dictionary<string, SkillData> artifact4Dictionary;

	public static Dictionary<string, SkillData> artifact5Dictionary;

	public static Dictionary<string, SkillData> artifact6Dictionary;

	public static Dictionary<string, SkillData> artifact7Dictionary;

	public static Dictionary<string, SkillData> artifact8Dictionary;

	public static Dictionary<string, SkillData> artifact9Dictionary;

	public static Dictionary<string, SkillData> artifact10Dictionary;

	public static Dictionary<string, SkillData> artifact99Dictionary;

	public static Dictionary<string, SkillData> abilityDictionary;

	public static Dictionary<string, SkillData> cardDictionary;

	public static Dictionary<string, SkillData> cardDiscardDictionary;

	/// <summary>
	/// card1 to card10 fields are located by name from a card's grade in the same way.
	/// </summary>
	public static Dictionary<string, SkillData> card1Dictionary;

	public static Dictionary<string, SkillData> card2Dictionary;

	public static Dictionary<string, SkillData> card3Dictionary;

	public static Dictionary<string, SkillData> card4Dictionary;

	public static Dictionary<string, SkillData> card5Dictionary;

	public static Dictionary<string, SkillData> card6Dictionary;

	public static Dictionary<string, SkillData> card7Dictionary;

	public static Dictionary<string, SkillData> card8Dictionary;

	public static Dictionary<string, SkillData> card9Dictionary;

	public static Dictionary<string, SkillData> card10Dictionary;

	public static Dictionary<string, SkillData> eyesDictionary;

	public static Dictionary<string, SkillData> petDictionary;

	public static Dictionary<string, SkillData> heroDictionary;

	public static Dictionary<string, SkillData> monsterDictionary;

	public static Dictionary<string, SkillData> factorDictionary;

	public static Dictionary<string, SkillData> equipDictionary;

	public static Dictionary<string, SkillData> arrowDictionary;

	public static Dictionary<string, SkillData> talentDictionary;

	/// <summary>
	/// Lists start empty at type load so reads before Init see empty collections; Init recreates
	/// artifactList but only appends to the graded lists.
	/// </summary>
	public static List<string> artifactList = new List<string>();

	public static List<string> artifact1List = new List<string>();

	public static List<string> artifact2List = new List<string>();

	public static List<string> artifact3List = new List<string>();

	public static List<string> artifact4List = new List<string>();

	public static List<string> artifact5List = new List<string>();

	public static List<string> artifact6List = new List<string>();

	public static List<string> artifact7List = new List<string>();

	public static List<string> artifact8List = new List<string>();

	public static List<string> artifact9List = new List<string>();

	public static List<string> artifact10List = new List<string>();

	public static List<string> artifact99List = new List<string>();

	public static List<string> cardList = new List<string>();

	public static List<string> card1List = new List<string>();

	public static List<string> card2List = new List<string>();

	public static List<string> card3List = new List<string>();

	public static List<string> card4List = new List<string>();

	public static List<string> card5List = new List<string>();

	public static List<string> card6List = new List<string>();

	public static List<string> card7List = new List<string>();

	public static List<string> card8List = new List<string>();

	public static List<string> card9List = new List<string>();

	public static List<string> card10List = new List<string>();

	public static List<string> card11List = new List<string>();

	public static List<string> card12List = new List<string>();

	public static List<string> abilityList = new List<string>();

	public static List<string> eyesList = new List<string>();

	public static List<string> heroList = new List<string>();

	public static List<string> monsterList = new List<string>();

	public static List<string> factorList = new List<string>();

	public static List<string> unitList = new List<string>();

	public static List<string> petList = new List<string>();

	/// <summary>
	/// Pet ids whose chest is not 1; petList holds all pets.
	/// </summary>
	public static List<string> petUseList = new List<string>();

	public static List<string> arrowList = new List<string>();

	public static List<string> talentList = new List<string>();

	public static List<string> equip1List = new List<string>();

	public static List<string> equip2List = new List<string>();

	public static List<string> equip3List = new List<string>();

	/// <summary>
	/// Doubles as the initialized flag: the constructor and GetSkillTip call Init while it is
	/// empty.
	/// </summary>
	public static List<string> skillIdList = new List<string>();

	/// <summary>
	/// Filled alongside skillIdList in registration order; GetSkillData scans it.
	/// </summary>
	public static List<SkillData> skillDataList = new List<SkillData>();

	/// <summary>
	/// Keeps the child nodes of the formula config's root element from the last InitFormula.
	/// </summary>
	private static XmlNodeList formulaNodeList;

	public static List<SkillFormula> skillFormulaList;

	/// <summary>
	/// Maps each ingredient id to every formula that lists it.
	/// </summary>
	public static Dictionary<string, List<SkillFormula>> skillFormulaBySkillDictionary = new Dictionary<string, List<SkillFormula>>();

	/// <summary>
	/// Maps a result skill's grade to its formulas.
	/// </summary>
	public static Dictionary<int, List<SkillFormula>> skillFormulaByGradeDictionary = new Dictionary<int, List<SkillFormula>>();
}
