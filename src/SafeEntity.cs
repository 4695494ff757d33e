/*
 * Holds one entity's level, stats, element, allergies, HP/MP/SP vitals, held weapon and pocket
 * items as serializable data. Getters for stats, allergies, weapon and pockets hand back clones
 * made with ObjectCopier, and the stat and pocket setters clone what they receive, so callers edit
 * copies and write them back through a setter. The static helpers build a default stat list,
 * recompute stats and max vitals from the level, and test the held weapon's element or material.
 */
using System.Collections.Generic;
using UnityEngine;

//Safe data class that describes an entity.
[System.Serializable]
public class SafeEntity : SafeBase {
//Private
	int entID;
	int kamiLevel;
	int entLevel = 1;
	/// <summary>
	/// The position of each stat matters: CalculateMaxVitals reads indexes 0, 2 and 5, which in
	/// StartingStats order are Strength, Magick and Skill.
	/// </summary>
	List<SafeStat> entStats = new List<SafeStat> ();
	SafeWorld.Elements entElement;
	List<SafeWorld.Materials> allergies = new List<SafeWorld.Materials> ();
	int hp = 10;
	int maxHP = 10;
	int mp = 10;
	int maxMP = 10;
	int sp = 10;
	int maxSP = 10;
	SafeWeapon handOneEquip;
	List<SafeItem> itemPockets = new List<SafeItem> ();
//Public functions
	public SafeEntity(){
		//Entity data constructor.
	}
//Getters
	public int GetEntID(){
		return entID;
	}
	public int GetLv(){
		return entLevel;
	}
	public int GetKamiLv(){
		return kamiLevel;
	}
	/// <summary>
	/// Clones each stat, so changing the returned list or its stats leaves this entity untouched
	/// until SetStats is called.
	/// </summary>
	public List<SafeStat> CopyEntStats(){
		List<SafeStat> out_list = new List<SafeStat> ();
		for (int i = 0; i < entStats.Count; i++) {
			SafeStat new_stat = ObjectCopier.Clone (entStats [i]);	
			out_list.Add (new_stat);
		}
		return out_list;
	}
	public SafeWorld.Elements GetEntElement(){
		return entElement;
	}
	public List<SafeWorld.Materials> CopyAllergies(){
		List<SafeWorld.Materials> out_list = new List<SafeWorld.Materials> ();
		for (int i = 0; i < allergies.Count; i++) {
			SafeWorld.Materials new_mat = ObjectCopier.Clone (allergies [i]);	
			out_list.Add (new_mat);
		}
		return out_list;
	}
	public int GetHP(){
		return hp;
	}
	public int GetMaxHP(){
		return maxHP;
	}
	public int GetMP(){
		return mp;
	}
	public int GetMaxMP(){
		return maxMP;
	}
	public int GetSP(){
		return sp;
	}
	public int GetMaxSP(){
		return maxSP;
	}
	public SafeWeapon CopyHandOne(){
		return ObjectCopier.Clone (handOneEquip);
	}
	public List<SafeItem> CopyItemPockets(){
		List<SafeItem> out_list = new List<SafeItem> ();
		for (int i = 0; i < itemPockets.Count; i++) {
			SafeItem new_itm = ObjectCopier.Clone (itemPockets [i]);	
			out_list.Add (new_itm);
		}
		return out_list;
	}
//Setters
	public void SetEntID(int val){
		entID = val;
	}
	public void SetLv(int val){
		entLevel = val;
	}
	public void SetKamiLv(int val){
		kamiLevel = val;
	}
	/// <summary>
	/// Stores clones of the given stats, so the caller's list and stats stay separate from this
	/// entity.
	/// </summary>
	public void SetStats(List<SafeStat> list){
		List<SafeStat> temp_list = new List<SafeStat> ();
		for (int i = 0; i < list.Count; i++) {
			SafeStat new_stat = ObjectCopier.Clone (list [i]);	
			temp_list.Add (new_stat);
		}
		entStats = temp_list;
	}
	public void SetEntElement(SafeWorld.Elements val){
		entElement = val;
	}
	public void SetAllergies(List<SafeWorld.Materials> val){
		allergies = val;
	}
	public void SetHP(int val){
		// The clamp uses the current maxHP, so a new max must be set first; with maxHP 10,
		// SetHP(15) stores 10 and SetHP(-3) stores 0.
		hp = val;
		hp = Mathf.Clamp (hp, 0, maxHP);
	}
	public void SetMaxHP(int val){
		maxHP = val;
	}
	public void SetMP(int val){
		mp = val;
		mp = Mathf.Clamp (mp, 0, maxMP);
	}
	public void SetMaxMP(int val){
		maxMP = val;
	}
	public void SetSP(int val){
		sp = val;
		sp = Mathf.Clamp (sp, 0, maxSP);
	}
	public void SetMaxSP(int val){
		maxSP = val;
	}
	public void SetHandOne(SafeWeapon equip){
		if (handOneEquip != null) {
			handOneEquip = null;
		} 
		handOneEquip = equip;
	}
	public void SetItemPockets(List<SafeItem> itm){
		// Refills the existing list in place with clones of the given items; the argument must not
		// be null.
		if (itemPockets == null) {
			itemPockets = new List<SafeItem> ();
		}
		if (itemPockets.Count > 0) {
			itemPockets.Clear ();	
		}
		for (int i = 0; i < itm.Count; i++) {
			itemPockets.Add (ObjectCopier.Clone (itm [i]));	
		}
	}
//Static
	public static List<SafeStat> StartingStats(){
		//Returns a list of stats containing 6s for all stats.
        List<SafeStat> out_list = new List<SafeStat>();

        // Each stat gets base 6 and growth 1, except Speed with growth 1.1.
        SafeStat starting_atk = new SafeStat(SafeStat.StatTypes.Strength, 6f, 1f);
        SafeStat starting_def = new SafeStat(SafeStat.StatTypes.Defense, 6f, 1f);
        SafeStat starting_mag = new SafeStat(SafeStat.StatTypes.Magick, 6f, 1f);
        SafeStat starting_spe = new SafeStat(SafeStat.StatTypes.Speed, 6f, 1.1f); //Speed is boosted.
        SafeStat starting_lck = new SafeStat(SafeStat.StatTypes.Luck, 6f, 1f);
        SafeStat starting_ski = new SafeStat(SafeStat.StatTypes.Skill, 6f, 1f);
        SafeStat starting_crt = new SafeStat(SafeStat.StatTypes.Critical, 6f, 1f);
        SafeStat starting_rep = new SafeStat(SafeStat.StatTypes.Reputation, 6f, 1f);
        SafeStat starting_arm = new SafeStat(SafeStat.StatTypes.Armor, 6f, 1f);

		out_list.Add(starting_atk);
		out_list.Add(starting_def);
		out_list.Add(starting_mag);
		out_list.Add(starting_spe);
		out_list.Add(starting_lck);
		out_list.Add(starting_ski);
		out_list.Add(starting_crt);
		out_list.Add(starting_rep);
		out_list.Add(starting_arm);

		return out_list;
	}
	public static void RefreshStats(SafeEntity ent){
        //Refreshes the stats of the entity to calculate correctly. Also, calculates MaxHP/MP/SP
        List<SafeStat> temp_stats = ent.CopyEntStats();
        for (int i = 0; i < temp_stats.Count; i++) {
            float starting_val = temp_stats[i].GetStartingRealVal(); //Base stat.
            float growth_val = temp_stats[i].GetGrowthRate(); //Per-level stat = base stat + growth val for all levels < current.
            float level_mod = ent.GetLv() - 1f;
            // Level 1 adds no growth; at level 3, Speed is 6 + 1.1 × 2 = 8.2.
            starting_val += growth_val * level_mod;
            temp_stats[i].SetRealVal(starting_val);
        }
        //Apply stats
        ent.SetStats(temp_stats);
        // Must run after SetStats, since it reads the stats back from the entity.
        CalculateMaxVitals(ent);
	}
	public static void CalculateMaxVitals(SafeEntity ent){
		// Needs at least six stats, or the index at 5 throws.
		List<SafeStat> tempStats = ent.CopyEntStats();
		// Max HP comes from Strength and max MP from Magick, through StatCalculator; max SP is
		// Skill's final value unchanged.
		int calcHP = StatCalculator.CalculateMaxHP(tempStats[0]);
		int calcMP = StatCalculator.CalculateMaxMP(tempStats[2]);
		int calcSP = tempStats[5].GetStatFinalVal();
		Debug.Log (ent.GetSafeName() + " max HP/MP/SP " + calcHP + "/" + calcMP + "/" + calcSP);
		// Maxima are stored before any current value is lowered, since the SetHP, SetMP and SetSP
		// clamps read them.
		ent.SetMaxHP(calcHP);
		ent.SetMaxMP(calcMP);
		ent.SetMaxSP(calcSP);
		//If we exceed, set to max.
		if (ent.GetHP () > calcHP) {
			ent.SetHP(calcHP);
		}
		if (ent.GetMP () > calcMP) {
			ent.SetMP(calcMP);
		}
		if (ent.GetSP () > calcSP) {
			ent.SetSP(calcSP);
		}
	}
	public static bool CheckForElement(SafeEntity ent,SafeWorld.Elements el){
		//Checks the HandOne slot for having the element equipped.
		bool is_found = false;
		// Compares against a clone of the held weapon; if that copy is null the result is false.
		SafeWeapon one = ent.CopyHandOne ();
		if (one != null) {
			if (one.GetEqpElement () == el) {
				is_found = true;
			}
		}
		return is_found;
	}
	public static bool CheckForMaterial(SafeEntity ent, SafeWorld.Materials mat){
		//Checks the HandOne slot for having the material equipped.
		bool is_found = false;
		// Same test as CheckForElement, comparing the weapon's material.
		SafeWeapon one = ent.CopyHandOne ();
		if (one != null) {
			if (one.GetEqpMaterial () == mat) {
				is_found = true;
			}
		}
		return is_found;
	}
}
