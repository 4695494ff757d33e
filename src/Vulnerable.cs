/*
 * Passes hits from DamageTrigger colliders to this object's root. An enemy receives Hit and posts
 * its name and any element to MessageBrain; otherwise Hit carries the attacker's Enemy entity.
 * Cloned triggers are destroyed after one hit.
 */
using UnityEngine;

public class Vulnerable : MonoBehaviour
{
    public bool enemy = true;

    void OnTriggerEnter(Collider other)
    {
        if (other.CompareTag("DamageTrigger"))
        {
            //always send hit to my root / parent node
            if (enemy)
            {
                transform.root.SendMessage("Hit");

                //ADD STATUS TAGS
                Enemy enemyInfo = transform.root.GetComponent<Enemy>();
                string statusString = enemyInfo.ent.GetSafeName();
                if(enemyInfo.ent.GetEntElement() != SafeWorld.Elements.None)
                {
                    statusString += "  *";
                    statusString += enemyInfo.ent.GetEntElement().ToString();
                }

                MessageBrain.PlaceNewOrder(statusString, (int)MessageBrain.MessageTypes.EnemyName);
            }
            else
            {
                // The damage trigger's root must carry an Enemy component here.
                transform.root.SendMessage("Hit", other.transform.root.GetComponent<Enemy>().ent);
            }

            //cleanup
            if (other.name.Contains("Clone"))
            {
                Destroy(other.gameObject);
            }
        }
    }
}
