/*
 * Loads the pet fragment and pet XML configs and builds static lookups from them. Pet ids are
 * grouped by grade in petDictionary and sorted into rarity pools and a chest-1 pool. Pets with
 * chest 0 are pushed straight into PlayerManager's unlocked list. After Init, petNodeList holds
 * the Pet config, which CreatePetModel searches by id. The remaining helpers map grades to
 * decompose and gold values and load pet images from Resources.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Linq;
using UnityEngine;

public class PetManager
{

    public static List<string> petIdList = new List<string>();
    private static XmlNodeList petNodeList;

    public static List<string> pet_n = new List<string>();
    public static List<string> pet_r = new List<string>();
    public static List<string> pet_sr = new List<string>();
    public static List<string> pet_ssr = new List<string>();
    public static List<string> petChest1 = new List<string>();

    public static List<PetFragment> fragmentList = new List<PetFragment>();

    public static Dictionary<int, List<string>> petDictionary = new Dictionary<int, List<string>>();


    public static void Init()
    {
        // Only these lists are replaced here; fragmentList and petDictionary are not reset, so
        // they keep whatever earlier calls put in them.
        petIdList = new List<string>();
        pet_n = new List<string>();
        pet_r = new List<string>();
        pet_sr = new List<string>();
        pet_ssr = new List<string>();
        petChest1 = new List<string>();


        TextAsset file = (TextAsset)Resources.Load("Config/PetFragment");
        XmlDocument xml = new XmlDocument();
        xml.LoadXml(file.text);
        petNodeList = xml.SelectSingleNode("Code").ChildNodes;

        foreach (XmlNode node in petNodeList)
        {
            if (node is XmlComment)
                continue;

            XmlElement pet = node as XmlElement;
            PetFragment data = new PetFragment();

            data.id = pet.GetAttribute("id");
            data.preId = pet.GetAttribute("preId");
            data.openId = pet.GetAttribute("openId");
            // int.Parse throws FormatException when an attribute is absent, since GetAttribute
            // then returns an empty string.
            data.physical = int.Parse(pet.GetAttribute("physical"));
            data.fire = int.Parse(pet.GetAttribute("fire"));
            data.ice = int.Parse(pet.GetAttribute("ice"));
            data.thunder = int.Parse(pet.GetAttribute("thunder"));

            fragmentList.Add(data);
        }





        file = (TextAsset)Resources.Load("Config/Pet");
        xml = new XmlDocument();
        xml.LoadXml(file.text);
        // Reassigning petNodeList to the Pet config means that, after Init, CreatePetModel
        // searches pets and not fragments.
        petNodeList = xml.SelectSingleNode("Code").ChildNodes;

        foreach (XmlNode node in petNodeList)
        {
            if (node is XmlComment)
                continue;

            XmlElement pet = node as XmlElement;

            string id = pet.GetAttribute("id");
            petIdList.Add(id);


            // Ids are grouped by grade; for example, two pets with grade 3 give petDictionary[3] =
            // [id1, id2].
            int grade = int.Parse(pet.GetAttribute("grade"));
            if (!petDictionary.ContainsKey(grade))
            {
                petDictionary[grade] = new List<string>();
            }
            petDictionary[grade].Add(id);



            // chest 0 unlocks the pet at load time. This requires PlayerManager.Instance to exist
            // before Init runs.
            if (int.Parse(pet.GetAttribute("chest")) == 0)
            {
                PlayerManager.Instance.unlockPetList.Add(id);
            }

            if (int.Parse(pet.GetAttribute("chest")) == 1)
            {
                petChest1.Add(id);
            }

            string rare = pet.GetAttribute("rare");
            // An empty rare attribute skips the pools entirely, and a value outside 1 to 4 matches
            // no case, so that id joins no pool.
            if (rare != "")
            {
                switch (int.Parse(rare))
                {
                    case 1: pet_n.Add(id); break;
                    case 2: pet_r.Add(id); break;
                    case 3: pet_sr.Add(id); break;
                    case 4: pet_ssr.Add(id); break;
                }
            }

        }

    }

    /// <summary>
    /// Linear scan that returns the first fragment with the id, or null.
    /// </summary>
    public static PetFragment GetFragment(string id)
    {
        foreach (PetFragment fragment in fragmentList)
        {
            if (fragment.id == id)
            {
                return fragment;
            }
        }
        return null;
    }


    //通过id创建宝贝数据
    public static PetModel CreatePetModel(string id)
    {
        foreach (XmlNode pet in petNodeList)
        {
            if (pet is XmlComment)
                continue;

            XmlElement element = pet as XmlElement;
            string xid = element.GetAttribute("id");

            if (id == xid)
            {
                return new PetModel(element);
            }
        }

        return null;
    }




    /// <summary>
    /// For an unknown grade this stores a new empty list, so the returned list is the same instance
    /// held in petDictionary.
    /// </summary>
    public static List<string> GetPetList(int value)
    {
        if (!petDictionary.ContainsKey(value))
        {
            petDictionary[value] = new List<string>();
        }
        return petDictionary[value];
    }

    public static string GetRandomPet(int value)
    {
        if (!petDictionary.ContainsKey(value))
        {
            return null;
        }

        List<string> list = GetPetList(value);

        // Random.Range with ints excludes the upper bound; with 3 ids the index is 0, 1 or 2.
        return list[UnityEngine.Random.Range(0, list.Count)];
    }



    //通过 Pet  创建宝贝头像图片
    public static PetShowImage CreatePetImage(Pet pet)
    {
        // Instantiates the shared image frame prefab and resets its scale to 1.
        GameObject go = GameObject.Instantiate(Resources.Load(Constant.PetImageFrame)) as GameObject;
        go.transform.localScale = new Vector3(1f, 1f, 1f);

        PetShowImage ps = go.GetComponent<PetShowImage>();
        ps.pet = pet;

        return ps;
    }


    //通过 petModel  创建宝贝头像图片
    public static PetShowImage CreatePetImage(PetModel petModel)
    {
        GameObject go = GameObject.Instantiate(Resources.Load(Constant.PetImageFrame)) as GameObject;
        go.transform.localScale = new Vector3(1f, 1f, 1f);

        PetShowImage ps = go.GetComponent<PetShowImage>();
        // Builds a fresh model from the config by id, so only petModel.id is read from the
        // argument.
        ps.petModel = PetManager.CreatePetModel(petModel.id);

        return ps;
    }




    //根据品质分解宝贝
    public static int GetPetStuff(Pet pet)
    {
        // Grades 1 to 5 map to their decompose constants; any other grade yields 0.
        switch (pet.grade)
        {
            case 1:
                return Constant.petDecompose1;
            case 2:
                return Constant.petDecompose2;
            case 3:
                return Constant.petDecompose3;
            case 4:
                return Constant.petDecompose4;
            case 5:
                return Constant.petDecompose5;
            default:
                return 0;
        }
    }


    //根据品质返还金币
    public static int GetPetGold(int value)
    {
        // Only values 4 and 5 return gold, 3000 and 6000; every other value gives 0.
        switch (value)
        {
            case 4:
                return 3000;
            case 5:
                return 6000;
            default:
                return 0;
        }
    }



    //获取宝贝头像
    public static Sprite GetPetHead(string id)
    {
        // For id "p1" the path is "Stage/Role/Pet/p1/down/p1_0".
        Sprite head = Resources.Load<Sprite>("Stage/Role/Pet/" + id + "/down/" + id + "_0");
        return head;
    }


}
