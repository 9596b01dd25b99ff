/*
 * Lets the player drag pets between a scrolling bag and three battle rows. Init builds one bag
 * image per player pet and runs again whenever a pet is added or removed. Pressing a bag pet or a
 * filled slot selects it and shows its properties, and moving more than 5 pixels shows the drag
 * line. Any left-button release raises onChange with the selected pet and the hovered (slot, row)
 * point. It then redraws the count, the rows' allowed colour and the bag, which hides fighting
 * pets and fills slots from petBattlePosition.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class PetBattlePanel : BasePanel
{
    /// <summary>
    /// Both events carry a pet and a point; the exit button raises onExit with null and zero.
    /// </summary>
    public class PetBattlePanelEvent : UnityEvent<Pet, Vector2> { }

    public PetBattlePanelEvent onChange { get; set; } = new PetBattlePanelEvent();

    public PetBattlePanelEvent onExit { get; set; } = new PetBattlePanelEvent();
    public GameObject petBox;
    public ScrollRect scrollRect;
    public PetBattleRow petBattleRow1;
    public PetBattleRow petBattleRow2;
    public PetBattleRow petBattleRow3;

    public PetPropertyBox petPropertyBox;
    /// <summary>
    /// 可以拖动的宠物图片的区域
    /// </summary>
    public GameImage putPetBox;//可以拖动的宠物的区域

    public PetLine petLine;
    public Button exitBtn;
    public PetShowImage currentPetImage;
    public Text battlePetCountText;

    /// <summary>
    /// Set true on entering putPetBox and false on leaving it.
    /// </summary>
    public bool moveBoxEnter;


    /// <summary>
    /// One bag image per player pet, replaced in full by each Init.
    /// </summary>
    List<PetShowImage> psiList = new List<PetShowImage>();

    // Start is called before the first frame update
    void Start()
    {
        pm.onAddPet.AddListener(v => {
            Init();
        });

        pm.onRemovePet.AddListener(v => {
            Init();
        });

        exitBtn.onClick.AddListener(() => {
            onExit.Invoke(null, Vector2.zero);
        });

        putPetBox.onMouseEnter.AddListener(g => {
            moveBoxEnter = true;
        });

        putPetBox.onMouseExit.AddListener(g => {
            moveBoxEnter = false;
        });

        petBattleRow1.onEnter.AddListener(p => {
            // Slot names are their 1-based indexes as strings, so hovering the third slot of row 2
            // stores (3, 2).
            OnMouseEnter(new Vector2(int.Parse(p.name), 1));
        });
        petBattleRow2.onEnter.AddListener(p => {
            OnMouseEnter(new Vector2(int.Parse(p.name), 2));
        });
        petBattleRow3.onEnter.AddListener(p => {
            OnMouseEnter(new Vector2(int.Parse(p.name), 3));
        });
        petBattleRow1.onExit.AddListener(p => {
            point = Vector2.zero;
        });
        petBattleRow2.onExit.AddListener(p => {
            point = Vector2.zero;
        });
        petBattleRow3.onExit.AddListener(p => {
            point = Vector2.zero;
        });

        // Pressing a slot starts a drag only when the slot holds a pet.
        petBattleRow1.onDown.AddListener(p => {
            DownBattlePetImage(p);
        });
        petBattleRow2.onDown.AddListener(p => {
            DownBattlePetImage(p);
        });
        petBattleRow3.onDown.AddListener(p => {
            DownBattlePetImage(p);
        });

        scrollRect.GetComponent<GameImage>().onMouseEnter.AddListener(v => {
            
            point = Vector2.zero;
        });

        Init();
    }

    /// <summary>
    /// Last hovered slot as (slot, row); it goes back to zero when the pointer leaves a slot or
    /// enters the bag, so a drop outside the rows sends zero.
    /// </summary>
    public Vector2 point;

    void OnMouseEnter(Vector2 v)
    {
        point = v;
    }

    void OnDisable()
    {
        // Hides the drag line and drops its target if the panel goes away mid-drag; otherwise
        // Update clears them only on the next release.
        petLine.gameObject.SetActive(false);
        petLine.petTransform = null;
    }

    void DownBattlePetImage(PetShowImage psi)
    {
        if (psi.pet != null)
        {
            MouseDownPsi(psi);
        }
    }
    
    void Init()
    {
        // The bag is emptied and refilled from petList. Pressing an image also locks vertical
        // scrolling so the drag does not scroll the bag; the release in Update unlocks it.
        petBox.RemoveAll();
        psiList = new List<PetShowImage>();

        foreach (var p in Singleton<PlayerManager>.Instance.petList)
        {
            var psi = PetManager.CreatePetImage(p);
            psi.transform.SetParent(petBox.transform, false);
            psi.enable = true;
            psi.onMouseDown.AddListener(g => {
                MouseDownPsi(g as PetShowImage);
                scrollRect.vertical = false;
            });

            psiList.Add(psi);
        }

        UpdatePetBox();

        battlePetCountText.text = string.Format("{0}/{1}", pm.GetFightPetCount(), pm.player.property.battlePetCount.value);
    }

    bool isMouseDown = false;
    Vector3 lastMousePosition;

    public void MouseDownPsi(PetShowImage psi)
    {
        // Only records the press; the drag line waits for movement in Update.
        currentPetImage = psi;
        petPropertyBox.SetPet(psi.pet);
        
        isMouseDown = true;
        lastMousePosition = Input.mousePosition;
    }
    // Update is called once per frame
    void Update()
    {
        if (currentPetImage && isMouseDown )
        {
            // More than 5 pixels on either axis counts as a drag: pressed at (100, 100), the line
            // appears at (100, 106) but not at (105, 105).
            if (Mathf.Abs(lastMousePosition.x - Input.mousePosition.x) > 5 || Mathf.Abs(lastMousePosition.y - Input.mousePosition.y) > 5)
            {
                petLine.gameObject.SetActive(true);
                petLine.petTransform = currentPetImage.GetComponent<RectTransform>();
            }
        }
        
        // Runs on every left release, wherever it happens. onChange goes first, and UnityEvent
        // listeners run synchronously, so the count, colours and bag drawn below show what they
        // changed.
        if (Input.GetMouseButtonUp(0))
        {
            isMouseDown = false;
            scrollRect.vertical = true;
            // No image is selected when the press did not start on a pet, so nothing is sent.
            if (currentPetImage)
            {
                onChange.Invoke(currentPetImage.pet, point);
            }
            //放了宠物以后刷新宠物上场数量
            battlePetCountText.text = string.Format("{0}/{1}", pm.GetFightPetCount(), pm.player.property.battlePetCount.value);

            var can = Singleton<PlayerManager>.Instance.CanFightPet();
            //刷新可上场的颜色
            petBattleRow1.canFightPet = can;
            petBattleRow2.canFightPet = can;
            petBattleRow3.canFightPet = can;

            UpdatePetBox();
            petLine.gameObject.SetActive(false);
            petLine.petTransform = null;
            //停止移动的时候，取消目标背包
            currentPetImage = null;
        }
    }

    void OnEnable()
    {
        
    }

    public void UpdatePetBox()
    {
        // A fighting pet is hidden in the bag because it shows in a slot; each image's pet must be
        // non-null here.
        foreach (var p in psiList)
        {
            p.gameObject.SetActive(!p.pet.isFight);
            p.UpdateFight();
        }

        UpdateBattlePetBox();
    }

    /// <summary>
    /// 刷新宠物上场
    /// </summary>
    void UpdateBattlePetBox()
    {
        foreach (var p in Singleton<PlayerManager>.Instance.petBattlePosition)
        {
            // Keys are (slot, row): key (2, 3) with a fighting pet fills slot "2" of row 3, and
            // rows other than 1 to 3 are skipped.
            var f = p.Key.y;
            if (Equals(1f, f))
            {
                // A slot whose pet is null or not fighting is emptied.
                if (p.Value != null && p.Value.isFight)
                {
                    petBattleRow1.GetPsi((int)p.Key.x).pet = p.Value;
                }
                else
                {
                    petBattleRow1.GetPsi((int)p.Key.x).pet = null;
                }
            }
            else if (Equals(2f, f))
            {
                if (p.Value != null && p.Value.isFight)
                {
                    petBattleRow2.GetPsi((int)p.Key.x).pet = p.Value;
                }
                else
                {
                    petBattleRow2.GetPsi((int)p.Key.x).pet = null;
                }
            }
            else if (Equals(3f, f))
            {
                if (p.Value != null && p.Value.isFight)
                {
                    petBattleRow3.GetPsi((int)p.Key.x).pet = p.Value;
                }
                else
                {
                    petBattleRow3.GetPsi((int)p.Key.x).pet = null;
                }
            }
        }
        battlePetCountText.text = string.Format("{0}/{1}", pm.GetFightPetCount(), pm.player.property.battlePetCount.value);
    }
}
