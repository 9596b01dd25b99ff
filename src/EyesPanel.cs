/*
 * Panel that offers a list of options and then shows an after-state. SetData starts the particles
 * looping and builds one button per EyesOption, labelled with its explain text, its skill's
 * valueTips and its cost; a click only raises onSelectSkill. EyesMediator calls OperationOver
 * after a paid choice, which stops the looping, clears the options and reveals the exit button.
 * Exit raises onExit and closes the panel.
 */
using System.Numerics;
using UnityEngine;
using UnityEngine.UI;
using LanlaVan.Utils;
/// <summary>
/// 源之眼
/// </summary>
public class EyesPanel : BasePanel
{
    public class EyesPanelEvent : UnityEngine.Events.UnityEvent<EyesOption> { }
    public EyesPanelEvent onSelectSkill { get; set; } = new EyesPanelEvent();
    public EyesPanelEvent onExit { get; set; } = new EyesPanelEvent();

    public Transform somke;

    public Transform box;
    public Text explainText;

    public Object btnObject;
    public Button exitBtn;
    public Text exitText;
    public Text qianText;
    public Text houText;
    public GameObject qianObj;
    public GameObject houObj;

    ParticleSystem[] pslist;
    private void Awake()
    {
        pslist = GetComponentsInChildren<ParticleSystem>();
        // onExit carries an EyesOption, so exiting sends a new, empty one.
        exitBtn.onClick.AddListener(() => { onExit.Invoke(new EyesOption()); um.ClosePanel(um.eyesPanel); });
    }

    public void SetData(EyesData data)
    {
        // Looping is switched on for every child particle system, so the effects keep running
        // while the player chooses; OperationOver turns it off again.
        foreach (var item in pslist)
        {
            var m = item.main;
            m.loop = true;
        }
        box.RemoveAll();
        somke.gameObject.SetActive(false);
        exitBtn.gameObject.SetActive(false);
        qianText.gameObject.SetActive(true);
        houText.gameObject.SetActive(false);
        explainText.gameObject.SetActive(true);

        explainText.text = data.explain;
        // An empty ending falls back to the label "离开" on the exit button.
        if (data.ending == "")
        {
            exitText.text = "离开";
        }
        else
        {
            exitText.text = data.ending;
        }
        foreach (var eo in data.list)
        {

            var go = Object.Instantiate(btnObject, box) as GameObject;
            var t = go.GetComponentInChildren<Text>();
            // With no explain, the label shows only the skill's valueTips in brackets. With no
            // skill, it shows only explain, and with both it shows explain with the tips on the
            // next line.
            if (eo.explain == "")
            {
                t.text = "(" + SkillManager.CreateSkill(eo.skill).valueTips + ")";
            }
            else if (eo.skill == "")
            {
                t.text = eo.explain;
            }
            else
            {
                t.text = eo.explain + "\n(" + SkillManager.CreateSkill(eo.skill).valueTips + ")";
            }

            if (eo.payType == "gold")
            {
                var value = BigInteger.Parse(eo.payCount);

                // The cost shows white when the current gold covers it; otherwise it shows red.
                if (value <= Singleton<PlayerManager>.Instance.gold)
                {
                    t.text += $"\n<color=#FFFFFF>支付{value}金币</color>";
                }
                else
                {
                    t.text += $"\n<color=#FF000D>支付{value}金币</color>";
                }
            }
            if (eo.payType == "pet")
            {
                var value = int.Parse(eo.payCount);

                // The colour here is based on the resting pets, the only ones payment takes.
                if (value <= Singleton<PlayerManager>.Instance.petList.FindAll(p => !p.isFight).Count)
                {
                    t.text += $"\n<color=#FFFFFF>失去{value}个宠物</color>";
                }
                else
                {
                    t.text += $"\n<color=#FF000D>失去{value}个宠物</color>";
                }
            }
            // Each button's closure keeps its own eo, so the option that was clicked is the one
            // sent.
            go.GetComponent<Button>().onClick.AddListener(() => { onSelectSkill.Invoke(eo); });
        }
    }

    public void OperationOver()
    {
        // With looping off, the particles finish their current cycle and stop instead of being cut
        // off.
        foreach (var item in pslist)
        {
            var m = item.main;
            m.loop = false;
        }

        box.RemoveAll();
        somke.gameObject.SetActive(true);

        exitBtn.gameObject.SetActive(true);
        qianText.gameObject.SetActive(false);
        houText.gameObject.SetActive(true);
        explainText.gameObject.SetActive(false);
    }
}
