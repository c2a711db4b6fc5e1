/*
 * Each frame, shows the current pilot's name, silver and gold in a HUD bar laid out right to left.
 * Start caches the child transforms and labels that Update needs. Gold sits left of the origin by
 * its label's width plus 24, silver goes left of gold and the name goes left of silver, each 35
 * units apart, so changing text widths push the others left. Nothing changes while there are no
 * pilots.
 */
using UnityEngine;

public class GuiTournamentProfile : UnityEngine.MonoBehaviour 
{
	private Transform trans;
	private Transform profile;
	private Transform silver;
	private Transform gold;
	
	private UILabel profileName;
	private UILabel silverLabel;
	private UILabel goldLabel;
	
	protected void Start()
	{
		trans  = transform;
		profile= trans.FindChild("Profile Name");
		silver = trans.FindChild("Silver");
		gold   = trans.FindChild("Gold");
		
		profileName = profile.FindChild("Label").GetComponent<UILabel>(); 
		silverLabel = silver .FindChild("Label").GetComponent<UILabel>();
		goldLabel   = gold   .FindChild("Label").GetComponent<UILabel>();
	}
	
	protected void Update()
	{
		if (!Profile.NoPilots)
		{
			GuiTournamentLocalizer.LocalizeLabel(profileName,  Profile.Pilot.Name);
			GuiTournamentLocalizer.LocalizeLabel(silverLabel,  MoneyHelper.GetFormattedMoneyString(Profile.Pilot.Money));
			GuiTournamentLocalizer.LocalizeLabel(goldLabel,    MoneyHelper.GetFormattedMoneyString(Profile.Pilot.Gold));
			
			Vector3 pos = gold.localPosition;
			// Width is the label's scale times its relative size.
			pos.x = -goldLabel   .cachedTransform.localScale.x * goldLabel   .relativeSize.x - 24f;
			gold.localPosition = pos;
			
			pos.x -=         silverLabel.cachedTransform.localScale.x * silverLabel.relativeSize.x + 35f;
			silver.localPosition = pos;
			
			pos.x -= profileName.cachedTransform.localScale.x * profileName.relativeSize.x + 35f;
			profile.localPosition = pos;
		}
	}
}
