/*
 * Handles trigger contacts between matching pieces in a Unity scene by checking this object's name
 * and the other collider's name against fixed pairs. On a match it turns off both box colliders,
 * hides one sprite and shows the other, and plays shared effects that it looks up by name ("pick"
 * audio and "Gud" particles). It also hides the "hand" sprite and adds one to a counter on the
 * GameManager singleton. A piece such as "c1" touching "c1_cl" adds to ctr and shrinks the piece
 * with iTween. The reverse, "c1_cl" touching "c1", adds to count and plays the particles. The
 * "basket" and "dhaga" pairs have their own steps, and the "dhaga" pair starts a coroutine chosen
 * by the loaded scene index.
 */
using UnityEngine;

/// <summary>
/// Put this on every object that takes part in a match. Each instance reacts only to contacts where
/// its own object's name is the left-hand name of some pair. Start and Update are empty hooks and
/// do no work.
/// </summary>
public class Colliderscript : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    /// <summary>
    /// Unity calls this when another collider enters this object's trigger, which needs at least
    /// one trigger collider and a Rigidbody on one of the two objects. Each left-hand name appears
    /// in only one condition, so at most one branch runs per call, and a contact that matches none
    /// does nothing. The names are compared with ordinal, case-sensitive ==, so renamed or
    /// duplicated objects such as "c1 (1)" never match.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        // The basket pair is the only one that deactivates this whole object instead of just
        // hiding its sprite. It plays the particles and adds to ctr, but it does not play the pick
        // sound.
        if (gameObject.transform.name == "basket1" && other.transform.name == "basket2")
        {
            // Both colliders are switched off first, so this pair raises no further trigger calls
            // while they stay disabled.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            // Deactivating this object does not stop the method. The remaining lines still run in
            // this call, and they only touch other objects.
            gameObject.SetActive(false);
            // This shows the other basket's sprite. The other object must have a SpriteRenderer,
            // because a null from GetComponent would throw on the property set.
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            // GameObject.Find only returns active objects, so "Gud" must be active and hold a
            // ParticleSystem, or this line throws a NullReferenceException.
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            // Every branch hides the "hand" sprite, so "hand" must also be an active object with a
            // SpriteRenderer for Find to succeed.
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            // The forward piece matches add to this same ctr. For example, if ctr is 5 before this
            // contact, it becomes 6.
            GameManager.Instance.ctr = GameManager.Instance.ctr + 1;
            // The value is logged after the increment, so the printed number already includes this
            // match.
            Debug.Log("ct:" + GameManager.Instance.ctr);

        }

        // This is the first forward match: the piece "c1" reaches its target "c1_cl". Forward
        // branches play the pick sound, shrink the piece, turn off both colliders, hide the
        // piece's sprite, reveal the target's sprite and add one to ctr.
        if (gameObject.transform.name == "c1" && other.transform.name == "c1_cl")
        {
            // Only this forward pair logs. The reverse pair, with "c1_cl" receiving "c1", logs its
            // own message.
            Debug.Log("In 1 col");
            // The "pick" object must be active and carry an AudioSource. The clip plays from that
            // one shared source, so a quick second match restarts it.
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            // iTween tweens the piece's local scale to x 0.5, y 0.5, z 1 over 0.1 seconds. The
            // tween runs over the following frames, not inside this call.
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            // Turning off both box colliders means a later re-entry of the same two objects cannot
            // add to ctr again.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            // The sprite swap hides the piece and shows the target, so the match appears on the
            // target object.
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
			// For example, with ctr at 0, matching the four unsuffixed pieces c1 to c4 brings it
			// to 4.
			GameManager.Instance.ctr += 1;

        } 
        // Same forward steps for "c2" onto "c2_cl", but without the log line.
        if (gameObject.transform.name == "c2" && other.transform.name == "c2_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
			GameManager.Instance.ctr += 1;

        } 
        // "c3" onto "c3_cl". The left-hand name must be this object's own name, so the script has
        // to be on the piece for this branch to run.
        if (gameObject.transform.name == "c3" && other.transform.name == "c3_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c4" onto "c4_cl" closes the unsuffixed group of four forward pairs.
        if (gameObject.transform.name == "c4" && other.transform.name == "c4_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // The "b" suffix starts a second group of four pieces, c1b to c4b. Each is paired with the
        // same name plus "_cl".
        if (gameObject.transform.name == "c1b" && other.transform.name == "c1b_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c2b" onto "c2b_cl". Because the comparison is exact, a trailing space or a change of
        // case in the scene name skips this branch without any message.
        if (gameObject.transform.name == "c2b" && other.transform.name == "c2b_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c3b" onto "c3b_cl". Like every forward branch, it changes ctr and leaves count alone.
        if (gameObject.transform.name == "c3b" && other.transform.name == "c3b_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c4b" onto "c4b_cl" ends the "b" group. With all four "b" pieces matched, ctr has risen
        // by 4 from these branches.
        if (gameObject.transform.name == "c4b" && other.transform.name == "c4b_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // The "d" group, c1d to c4d, repeats the forward steps with its own names.
        if (gameObject.transform.name == "c1d" && other.transform.name == "c1d_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c2d" onto "c2d_cl". GetComponent<BoxCollider> returns null on an object that has no
        // BoxCollider, and setting enabled on that null throws, so both objects need a
        // BoxCollider.
        if (gameObject.transform.name == "c2d" && other.transform.name == "c2d_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c3d" onto "c3d_cl". The scale tween targets only this piece, so the target object keeps
        // its size.
        if (gameObject.transform.name == "c3d" && other.transform.name == "c3d_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c4d" onto "c4d_cl" ends the "d" group.
        if (gameObject.transform.name == "c4d" && other.transform.name == "c4d_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // The "f" group, c1f to c4f, starts here with "c1f" onto "c1f_cl".
        if (gameObject.transform.name == "c1f" && other.transform.name == "c1f_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c2f" onto "c2f_cl". Like every branch, it hides "hand" again even if an earlier match
        // already hid it; setting enabled to false twice does no harm.
        if (gameObject.transform.name == "c2f" && other.transform.name == "c2f_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c3f" onto "c3f_cl", with the same pick sound, shrink, collider switch-off and sprite
        // swap as the other forward pairs.
        if (gameObject.transform.name == "c3f" && other.transform.name == "c3f_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c4f" onto "c4f_cl" ends the "f" group.
        if (gameObject.transform.name == "c4f" && other.transform.name == "c4f_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // The "a" group, c1a to c4a. The groups are checked in the order plain, b, d, f, a, c, e,
        // g, but at most one condition can hold, so the order changes nothing.
        if (gameObject.transform.name == "c1a" && other.transform.name == "c1a_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c2a" onto "c2a_cl". As in every forward branch, ctr rises by one, for example from 12
        // to 13.
        if (gameObject.transform.name == "c2a" && other.transform.name == "c2a_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c3a" onto "c3a_cl". Only the script on "c3a" can take this branch.
        if (gameObject.transform.name == "c3a" && other.transform.name == "c3a_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c4a" onto "c4a_cl" ends the "a" group.
        if (gameObject.transform.name == "c4a" && other.transform.name == "c4a_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // The "c" group, c1c to c4c. Two of its branches also play the "Gud" particles, which the
        // other forward branches do not.
        if (gameObject.transform.name == "c1c" && other.transform.name == "c1c_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c2c" onto "c2c_cl" is one of the two forward pairs that also triggers the particles.
        if (gameObject.transform.name == "c2c" && other.transform.name == "c2c_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            // Among the forward pieces, only the c2c and c4c matches play "Gud". The rest play
            // only the pick sound.
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c3c" onto "c3c_cl" follows the plain forward steps without particles.
        if (gameObject.transform.name == "c3c" && other.transform.name == "c3c_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c4c" onto "c4c_cl" ends the "c" group and, like "c2c", adds the particle effect.
        if (gameObject.transform.name == "c4c" && other.transform.name == "c4c_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            // The particles play after the sprite swap. Find must locate an active "Gud" here too,
            // or the call throws before "hand" is hidden and before ctr is incremented.
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // The "e" group, c1e to c4e, starts with "c1e" onto "c1e_cl".
        if (gameObject.transform.name == "c1e" && other.transform.name == "c1e_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c2e" onto "c2e_cl", with the standard forward steps.
        if (gameObject.transform.name == "c2e" && other.transform.name == "c2e_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c3e" onto "c3e_cl". If an earlier Find fails, the exception leaves the colliders still
        // enabled, because they are switched off after the sound and tween.
        if (gameObject.transform.name == "c3e" && other.transform.name == "c3e_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c4e" onto "c4e_cl" ends the "e" group.
        if (gameObject.transform.name == "c4e" && other.transform.name == "c4e_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // The "g" group, c1g to c4g, is the last forward group. The eight groups hold 32 forward
        // pairs, so matching every one adds 32 to ctr.
        if (gameObject.transform.name == "c1g" && other.transform.name == "c1g_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c2g" onto "c2g_cl", with the standard forward steps.
        if (gameObject.transform.name == "c2g" && other.transform.name == "c2g_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c3g" onto "c3g_cl". The shrink goes to the same half scale as every other forward
        // piece.
        if (gameObject.transform.name == "c3g" && other.transform.name == "c3g_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // "c4g" onto "c4g_cl" is the last forward pair checked.
        if (gameObject.transform.name == "c4g" && other.transform.name == "c4g_cl")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            iTween.ScaleTo(gameObject, iTween.Hash("scale", new Vector3(0.5f, .5f, 1), "time", 0.1f));
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.ctr += 1;

        } 
        // This is the first reverse match: the script is on the target "c1_cl", and the piece "c1"
        // enters it. Reverse branches hide the target's sprite, show the piece's sprite, play both
        // the pick sound and the particles, and add to count rather than ctr. No tween runs.
        if (gameObject.transform.name == "c1_cl" && other.transform.name == "c1")
        {
            // This log separates the reverse handling from the forward pair, which prints "In 1
            // col".
            Debug.Log("In 2 col");
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            // Switching off both colliders here ends further trigger calls for the pair, just as
            // in the forward branch.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            // The sprite swap runs the opposite way from the forward branch: the target is hidden
            // and the piece is shown.
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            // count is separate from ctr. For example, with count at 0, the four reverse matches
            // for c1 to c4 bring it to 4 and leave ctr unchanged.
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }

        // "c2" entering "c2_cl", handled by the script on "c2_cl", with the same reverse steps.
        if (gameObject.transform.name == "c2_cl" && other.transform.name == "c2")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c3" entering "c3_cl". All reverse branches play the same shared "Gud" particle system.
        if (gameObject.transform.name == "c3_cl" && other.transform.name == "c3")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c4" entering "c4_cl" closes the unsuffixed reverse group.
        if (gameObject.transform.name == "c4_cl" && other.transform.name == "c4")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }

        // Reverse group "b" starts with target "c1b_cl" receiving piece "c1b".
        if (gameObject.transform.name == "c1b_cl" && other.transform.name == "c1b")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c2b_cl" receiving "c2b". Every reverse branch mirrors a forward branch with the two
        // names swapped.
        if (gameObject.transform.name == "c2b_cl" && other.transform.name == "c2b")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c3b_cl" receiving "c3b". If a Find here fails after the colliders are switched off, the
        // pair can no longer match, but count is not incremented.
        if (gameObject.transform.name == "c3b_cl" && other.transform.name == "c3b")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
           GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c4b_cl" receiving "c4b" ends reverse group "b".
        if (gameObject.transform.name == "c4b_cl" && other.transform.name == "c4b")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }

        // Reverse group "d" starts with "c1d_cl" receiving "c1d".
        if (gameObject.transform.name == "c1d_cl" && other.transform.name == "c1d")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c2d_cl" receiving "c2d". The script must be on the target object, because the left-hand
        // name is checked against this object's own name.
        if (gameObject.transform.name == "c2d_cl" && other.transform.name == "c2d")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c3d_cl" receiving "c3d" adds one to count, for example from 6 to 7.
        if (gameObject.transform.name == "c3d_cl" && other.transform.name == "c3d")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c4d_cl" receiving "c4d" ends reverse group "d".
        if (gameObject.transform.name == "c4d_cl" && other.transform.name == "c4d")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }

        // Reverse group "f" starts with "c1f_cl" receiving "c1f".
        if (gameObject.transform.name == "c1f_cl" && other.transform.name == "c1f")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c2f_cl" receiving "c2f", with the standard reverse steps.
        if (gameObject.transform.name == "c2f_cl" && other.transform.name == "c2f")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c3f_cl" receiving "c3f". Both "pick" and "Gud" are looked up by name on every call, so
        // renaming either scene object breaks every branch that uses it.
        if (gameObject.transform.name == "c3f_cl" && other.transform.name == "c3f")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c4f_cl" receiving "c4f" ends reverse group "f".
        if (gameObject.transform.name == "c4f_cl" && other.transform.name == "c4f")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }

        // Reverse group "a" starts with "c1a_cl" receiving "c1a".
        if (gameObject.transform.name == "c1a_cl" && other.transform.name == "c1a")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c2a_cl" receiving "c2a", with the standard reverse steps.
        if (gameObject.transform.name == "c2a_cl" && other.transform.name == "c2a")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c3a_cl" receiving "c3a". The piece's SpriteRenderer is turned on, so the piece object
        // needs one.
        if (gameObject.transform.name == "c3a_cl" && other.transform.name == "c3a")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c4a_cl" receiving "c4a" ends reverse group "a".
        if (gameObject.transform.name == "c4a_cl" && other.transform.name == "c4a")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }

        // Reverse group "c". Unlike the forward "c" group, all four of these branches play the
        // particles, as every reverse branch does.
        if (gameObject.transform.name == "c1c_cl" && other.transform.name == "c1c")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c2c_cl" receiving "c2c", with the standard reverse steps.
        if (gameObject.transform.name == "c2c_cl" && other.transform.name == "c2c")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c3c_cl" receiving "c3c" adds to count just like the other reverse pairs.
        if (gameObject.transform.name == "c3c_cl" && other.transform.name == "c3c")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c4c_cl" receiving "c4c" ends reverse group "c".
        if (gameObject.transform.name == "c4c_cl" && other.transform.name == "c4c")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // Reverse group "e" starts with "c1e_cl" receiving "c1e".
        if (gameObject.transform.name == "c1e_cl" && other.transform.name == "c1e")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c2e_cl" receiving "c2e", with the standard reverse steps.
        if (gameObject.transform.name == "c2e_cl" && other.transform.name == "c2e")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c3e_cl" receiving "c3e". The exact name match means a copy named "c3e_cl (1)" never
        // reaches this branch.
        if (gameObject.transform.name == "c3e_cl" && other.transform.name == "c3e")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
           GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c4e_cl" receiving "c4e" ends reverse group "e".
        if (gameObject.transform.name == "c4e_cl" && other.transform.name == "c4e")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }

        // Reverse group "g" is the last one. With all 32 reverse pairs matched, count rises by 32.
        if (gameObject.transform.name == "c1g_cl" && other.transform.name == "c1g")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c2g_cl" receiving "c2g", with the standard reverse steps.
        if (gameObject.transform.name == "c2g_cl" && other.transform.name == "c2g")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c3g_cl" receiving "c3g" adds one to count.
        if (gameObject.transform.name == "c3g_cl" && other.transform.name == "c3g")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // "c4g_cl" receiving "c4g" is the last reverse pair checked.
        if (gameObject.transform.name == "c4g_cl" && other.transform.name == "c4g")
        {
            GameObject.Find("pick").GetComponent<AudioSource>().Play();
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            other.gameObject.GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            GameManager.Instance.count = GameManager.Instance.count + 1;
        }
        // The "dhaga" object entering "n_hole" swaps in the "dhaga2" sprite and then hands control
        // to a coroutine on the "stitch" object. No counter changes here.
        if (gameObject.transform.name == "dhaga" && other.transform.name == "n_hole")
        {
            // Both colliders go off before anything else, so "dhaga" and "n_hole" cannot trigger
            // this branch a second time.
            gameObject.GetComponent<BoxCollider>().enabled = false;
            other.gameObject.GetComponent<BoxCollider>().enabled = false;
            // This only hides the sprite, so "dhaga" stays active, unlike the basket branch.
            gameObject.GetComponent<SpriteRenderer>().enabled = false;
            // Find only sees active objects, so "dhaga2" must stay active with its renderer turned
            // off until this point.
            GameObject.Find("dhaga2").GetComponent<SpriteRenderer>().enabled = true;
            // "hand" is hidden here as in every other branch, before the coroutine starts.
            GameObject.Find("hand").GetComponent<SpriteRenderer>().enabled=false;
            // Application.loadedLevel is the build index of the loaded scene. Index 7 starts the
            // coroutine on stitchSticker, index 8 starts it on stitchButton, and any other index
            // starts nothing, though the steps above still apply.
            if (Application.loadedLevel == 7)//for sticker
            {
                // StartCoroutine with a string runs the method named move_clothes on the
                // stitchSticker component. The coroutine belongs to that component, so it depends
                // on the "stitch" object and not on this one.
                GameObject.Find("stitch").GetComponent<stitchSticker>().StartCoroutine("move_clothes");

            }
            else if (Application.loadedLevel == 8)//for button
            {
                // The same start is made on the stitchButton component for scene index 8. "stitch"
                // must carry that component type, or GetComponent returns null and the call
                // throws.
                GameObject.Find("stitch").GetComponent<stitchButton>().StartCoroutine("move_clothes");

            }

        }

    }
    // Update is called once per frame
    void Update()
    {

    }




}
