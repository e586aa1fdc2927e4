/*
 * Reacts to 2D trigger contacts by destroying the object that entered and, when its name is one of
 * a fixed set of crack names, starting the particle systems tied to that crack. All the work
 * happens in OnTriggerEnter2D: it logs both objects, calls Destroy on the entering object, then
 * tests the name against each crack in turn. Each matching branch looks up its particle objects by
 * name in the scene and starts any that are not already playing. Start and Update hold no code.
 */
using UnityEngine;

public class CollisionScript : MonoBehaviour {
	void Start () {
	
	}
    /// <summary>
    /// Unity calls this when another collider enters this object's 2D trigger.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other) {
        Debug.Log("Trigger " + this.gameObject.name);
        Debug.Log("Trigger " + other.gameObject.name);
        // Destroy only takes effect at the end of the current frame, so reading
        // other.transform.name in the checks below still works after this call.
        Destroy(other.gameObject);

        // Names are compared with exact string equality, so "crack1" does not match "crack10" or
        // "crack11". Each crack has a fixed set of particles: crack1 starts 1–2, crack2 starts
        // 3–5, crack6 starts 10–12, and the other cracks start one or two.
        if (other.transform.name == "crack1")
        {
            Debug.Log("crack1*******");
            // GameObject.Find returns only active objects; if one of these particle objects is
            // missing or inactive, the GetComponent call on the null result throws and the
            // remaining branches for this contact do not run.
            if (GameObject.Find("crackParticle1").GetComponent<ParticleSystem>().isPlaying == false)
            {
                // Starts the effect only when it is idle, so a second hit while a burst is running
                // leaves that burst alone.
                GameObject.Find("crackParticle1").GetComponent<ParticleSystem>().Play();
            }

            if (GameObject.Find("crackParticle2").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle2").GetComponent<ParticleSystem>().Play();
            }
        }

        // These checks are separate ifs, not else-ifs, but at most one can match because each
        // compares the same name against a different literal.
        if (other.transform.name == "crack2")
        {
            if (GameObject.Find("crackParticle3").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle3").GetComponent<ParticleSystem>().Play();
            }

            Debug.Log("crack2");
            if (GameObject.Find("crackParticle4").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle4").GetComponent<ParticleSystem>().Play();
            }

            if (GameObject.Find("crackParticle5").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle5").GetComponent<ParticleSystem>().Play();
            }
        }

        if (other.transform.name == "crack3")
        {
            if (GameObject.Find("crackParticle6").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle6").GetComponent<ParticleSystem>().Play();
            }
        }

        if (other.transform.name == "crack4")
        {
            if (GameObject.Find("crackParticle7").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle7").GetComponent<ParticleSystem>().Play();
            }

            if (GameObject.Find("crackParticle8").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle8").GetComponent<ParticleSystem>().Play();
            }
        }

        if (other.transform.name == "crack5")
        {
            if (GameObject.Find("crackParticle9").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle9").GetComponent<ParticleSystem>().Play();
            }

        }

        if (other.transform.name == "crack6")
        {
            if (GameObject.Find("crackParticle10").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle10").GetComponent<ParticleSystem>().Play();
            }

            if (GameObject.Find("crackParticle11").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle11").GetComponent<ParticleSystem>().Play();
            }

            if (GameObject.Find("crackParticle12").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle12").GetComponent<ParticleSystem>().Play();
            }
        }

        if (other.transform.name == "crack7")
        {
            if (GameObject.Find("crackParticle13").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle13").GetComponent<ParticleSystem>().Play();
            }

            if (GameObject.Find("crackParticle14").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle14").GetComponent<ParticleSystem>().Play();
            }
        }

        if (other.transform.name == "crack8")
        {
            if (GameObject.Find("crackParticle15").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle15").GetComponent<ParticleSystem>().Play();
            }
        }

        if (other.transform.name == "crack9")
        {
            if (GameObject.Find("crackParticle16").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle16").GetComponent<ParticleSystem>().Play();
            }

        }

        // crack10 and crack11 are checked last. Their exact-match comparison keeps them apart from
        // crack1.
        if (other.transform.name == "crack10")
        {
            if (GameObject.Find("crackParticle17").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle17").GetComponent<ParticleSystem>().Play();
            }

            if (GameObject.Find("crackParticle18").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle18").GetComponent<ParticleSystem>().Play();
            }
        }

        if (other.transform.name == "crack11")
        {
            if (GameObject.Find("crackParticle19").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle19").GetComponent<ParticleSystem>().Play();
            }

            if (GameObject.Find("crackParticle20").GetComponent<ParticleSystem>().isPlaying == false)
            {
                GameObject.Find("crackParticle20").GetComponent<ParticleSystem>().Play();
            }
        }
    }

	void Update () {
	
	}
}
