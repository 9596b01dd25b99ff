/*
 * Connects map-related phases to panels. The map phase opens the map and hero panels, fills the
 * mission buttons from the phase's code and shows the current stage number. Picking a mission
 * closes the map and starts that mission. The synthesis phase opens the pet synthesis and hero
 * panels.
 */
using UnityEngine;

public class MapMediator : Mediator
{
    private void Start()
    {
        InitManagerEvent();
        onInitComplete.Invoke(this);
    }

    void InitManagerEvent()
    {
        // The listeners are registered before onInitComplete is raised.
        mm.onPhaseMap.AddListener(IntoPrewarHandle);
        mm.onPhaseSynthesisPet.AddListener((value)=>
        {
            um.OpenPanel(um.petSynthesisPanel);
            um.OpenPanel(um.heroPanel);
        });
        um.mapPanel.onBtnClick.AddListener(delegate(MapMissionData value)
        {
            um.ClosePanel(um.mapPanel);
            // 按照数据生成关卡
            mm.Phase_MissionStart(value);
        });
    }

    void IntoPrewarHandle(string code)
    {
        // 设置地图显示头
        um.OpenPanel(um.mapPanel);
        um.OpenPanel(um.heroPanel);
        um.mapPanel.SetButton(MapManager.Instance.DecodeSelectMission(code));
        um.mapPanel.currentMapLevelText.text = "第" + mm.missionProgress + "关";
    }
}
