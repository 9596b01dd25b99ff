/*
 * Shows a pet in the shop with its head sprite, one star object per grade and a price computed
 * from the grade. Setting petModel to null hides the head and clears the stars but leaves the gold
 * text unchanged.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
/// <summary>
/// 宠物商店图片
/// </summary>
public class PetStoreImage : PetImage
{
    public GameObject starBox;

    public UnityEngine.Object star;

    public Text goldText;

    public override PetModel petModel
    {
        set
        {
            base.petModel = value;
            image.gameObject.SetActive(value != null);
            foreach (Transform transform in this.starBox.transform)
            {
                GameObject.Destroy(transform.gameObject);
            }
            if (value != null)
            {
                //头图
                this.image.sprite = PetManager.GetPetHead(value.id);
                //创建星级
                if (this.starBox != null)
                {
                    for (int i = 0; i < petModel.grade; i++)
                    {
                        GameObject.Instantiate(this.star, starBox.transform);
                    }
                }
                this.goldText.text = PetManager.GetPetGold(petModel.grade).ToString();
            }
        }
    }
}
