/*
 * Shows and hides a panel through a static handle set in Awake, which also shows the panel.
 * ShowBlock enables it at z -500 and HideBlock disables it at z 500; both do nothing before any
 * Awake has run.
 */
using UnityEngine;

public class GuiTournamentBlock : MonoBehaviour {
  UIPanel panel;

  private static GuiTournamentBlock Instance { get; set; }
  
  protected void Awake() {
    Instance = this;
    Instance.panel = GetComponent<UIPanel>();

    ShowBlock();
  }

  public static void ShowBlock() {
    if (Instance != null) {
      Instance.panel.transform.localPosition = new Vector3(0f, 0f, -500f);
      Instance.panel.enabled = true;
    }
  }

  public static void HideBlock() {
    if (Instance != null) {
      Instance.panel.transform.localPosition = new Vector3(0f, 0f, 500f);
      Instance.panel.enabled = false;
    }
  }

  float timeoutTimer;
}
