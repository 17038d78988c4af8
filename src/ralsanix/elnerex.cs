/*
 * Static shorthand over iTween and Unity components for scene scripts. It covers tweens of
 * position, rotation and scale, switches for colliders, buttons and sprites, sound and particle
 * cues found by fixed object names, and timed coroutines. Each tween and toggle helper except
 * call_out_fun has a string overload, which finds the object with GameObject.Find on every call,
 * and a GameObject overload that skips the search. Linear easing is used throughout except in
 * call_out_fun. The coroutine helpers do nothing until they are passed to a MonoBehaviour's
 * StartCoroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ralsanix
{
    /// <summary>
    /// Holds no state; every member is static, so each call acts only on the objects it is given or
    /// finds by name.
    /// </summary>
    public class elnerex
    {
        
        /// <summary>
        /// Tweens to absolute world x and y over t seconds and leaves z as is. The string form
        /// matches only an active object with that exact name.
        /// </summary>
        public static void move(string str, float val_1, float val_2,float t)
        {
            iTween.MoveTo(GameObject.Find(str), iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// Same tween without the name search, for callers that already hold the object.
        /// </summary>
        public static void move(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.MoveTo(obj, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// Single-axis versions: only x changes here and only y in move_y, so the other coordinates
        /// stay where they are.
        /// </summary>
        public static void move_x(string str, float val, float t)
        {
            iTween.MoveTo(GameObject.Find(str), iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_x(GameObject obj, float val, float t)
        {
            iTween.MoveTo(obj, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_y(string str, float val, float t)
        {
            iTween.MoveTo(GameObject.Find(str), iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_y(GameObject obj, float val, float t)
        {
            iTween.MoveTo(obj, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }

        /// <summary>
        /// Rotates to an absolute z angle in degrees over t seconds, e.g. val 90 from 0 is a
        /// quarter turn.
        /// </summary>
        public static void rotate(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str), iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void rotate(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// RotateBy treats val as whole turns times 360, so val 1 spins one full revolution. The
        /// pace is a fixed speed of 700 instead of a duration, and loop repeats without end.
        /// </summary>
        public static void rotate_by(string str, float val)
        {
            iTween.RotateBy(GameObject.Find(str), iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "speed", 700f, "looptype", iTween.LoopType.loop));
        }
        public static void rotate_by(GameObject obj, float val)
        {
            iTween.RotateBy(obj, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "speed", 700f, "looptype", iTween.LoopType.loop));
        }

        /// <summary>
        /// Tweens local scale to absolute x and y over t seconds; z scale is kept.
        /// </summary>
        public static void scale(string str, float val_1, float val_2, float t)
        {
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.ScaleTo(obj, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t));
        }
        /// <summary>
        /// Scales one axis only; scale_y below does the same for y.
        /// </summary>
        public static void scale_x(string str, float val, float t)
        {
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale_x(GameObject obj, float val, float t)
        {
            iTween.ScaleTo(obj, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale_y(string str, float val, float t)
        {
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void scale_y(GameObject obj, float val, float t)
        {
            iTween.ScaleTo(obj, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t));
        }

        /// <summary>
        /// Performs a looped RotateTo toward the given x and y angles. Loop snaps back to the start
        /// rotation and replays every t seconds, so the object keeps sweeping until the tween is
        /// stopped.
        /// </summary>
        public static void shake(string str, float val_1, float val_2,float t)
        {
            iTween.RotateTo(GameObject.Find(str), iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake(GameObject obj, float val_1, float val_2, float t)
        {
            iTween.RotateTo(obj, iTween.Hash("x", val_1, "y", val_2, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        /// <summary>
        /// Same looped rotation on one axis; shake_y and shake_z follow the pattern for y and z.
        /// </summary>
        public static void shake_x(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str), iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_x(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj, iTween.Hash("x", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_y(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str), iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_y(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj, iTween.Hash("y", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_z(string str, float val, float t)
        {
            iTween.RotateTo(GameObject.Find(str), iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }
        public static void shake_z(GameObject obj, float val, float t)
        {
            iTween.RotateTo(obj, iTween.Hash("z", val, "easetype", iTween.EaseType.linear, "time", t, "looptype", iTween.LoopType.loop));
        }

        /// <summary>
        /// Requires a BoxCollider on the object. If GetComponent finds none, setting enabled throws
        /// a NullReferenceException, as it also does when the string lookup finds nothing.
        /// </summary>
        public static void col_on(string str)
        {
            GameObject.Find(str).GetComponent<BoxCollider>().enabled = true;
        }
        public static void col_on(GameObject obj)
        {
            obj.GetComponent<BoxCollider>().enabled = true;
        }
        public static void col_off(string str)
        {
            GameObject.Find(str).GetComponent<BoxCollider>().enabled = false;
        }
        public static void col_off(GameObject obj)
        {
            obj.GetComponent<BoxCollider>().enabled = false;
        }
        /// <summary>
        /// Turns the tk2dButton component off, or back on in but_on, and likewise needs that
        /// component to exist.
        /// </summary>
        public static void but_off(string str)
        {
            GameObject.Find(str).GetComponent<tk2dButton>().enabled = false;
        }
        public static void but_off(GameObject obj)
        {
            obj.GetComponent<tk2dButton>().enabled = false;
        }
        public static void but_on(string str)
        {
            GameObject.Find(str).GetComponent<tk2dButton>().enabled = true;
        }
        public static void but_on(GameObject obj)
        {
            obj.GetComponent<tk2dButton>().enabled = true;
        }
        /// <summary>
        /// Shows or hides only the SpriteRenderer without deactivating the object, so its scripts
        /// and colliders keep running.
        /// </summary>
        public static void sprite_on(string str)
        {
            GameObject.Find(str).GetComponent<SpriteRenderer>().enabled = true;
        }
        public static void sprite_on(GameObject obj)
        {
            obj.GetComponent<SpriteRenderer>().enabled = true;
        }
        public static void sprite_off(string str)
        {
            GameObject.Find(str).GetComponent<SpriteRenderer>().enabled = false;
        }
        public static void sprite_off(GameObject obj)
        {
            obj.GetComponent<SpriteRenderer>().enabled = false;
        }

        /// <summary>
        /// Sets sortingOrder; within one sorting layer a higher n draws on top, e.g. 5 covers 2.
        /// </summary>
        public static void layer(string str, int n)
        {
            GameObject.Find(str).GetComponent<SpriteRenderer>().sortingOrder = n;
        }
        public static void layer(GameObject obj, int n)
        {
            obj.GetComponent<SpriteRenderer>().sortingOrder = n;
        }

        /// <summary>
        /// Plays the particle_1 sound and the particles_set_1 effect at once, then the shared
        /// last_2 (1) effect two seconds later. Nothing runs unless it is started with
        /// StartCoroutine.
        /// </summary>
        public static IEnumerator particles_1()
        {
            GameObject.Find("particle_1").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_1").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(2);
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }
        /// <summary>
        /// Same timing as particles_1, but with the particles_3 sound and the particles_set_2
        /// effect.
        /// </summary>
        public static IEnumerator particles_2()
        {
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("particles_set_2").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(2);
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }
        /// <summary>
        /// Not a coroutine: the particles_3 sound and the last_2 (1) effect both start immediately.
        /// </summary>
        public static void particles_3()
        {
            GameObject.Find("particles_3").GetComponent<AudioSource>().Play();
            GameObject.Find("last_2 (1)").GetComponent<ParticleSystem>().Play();
        }

        /// <summary>
        /// Each voice cue plays the AudioSource on the scene object with that exact name.
        /// </summary>
        public static void amazing()
        {
            GameObject.Find("Amazing").GetComponent<AudioSource>().Play();
        }
        public static void amazing_u()
        {
            GameObject.Find("Amazing you did it").GetComponent<AudioSource>().Play();
        }
        public static void fantastic()
        {
            GameObject.Find("Fantastic").GetComponent<AudioSource>().Play();
        }
        public static void good_job()
        {
            GameObject.Find("Great job").GetComponent<AudioSource>().Play();
        }
        public static void nice()
        {
            GameObject.Find("Nice work").GetComponent<AudioSource>().Play();
        }
        public static void very_good()
        {
            GameObject.Find("Very good").GetComponent<AudioSource>().Play();
        }
        public static void outstanding()
        {
            GameObject.Find("Outstanding").GetComponent<AudioSource>().Play();
        }
        public static void splendid()
        {
            GameObject.Find("Splendid").GetComponent<AudioSource>().Play();
        }

        public static void click()
        {
            // Unity's integer Random.Range excludes the maximum, so rand is 1 to 18 and each of
            // the 18 branches below has a 1 in 18 chance.
            int rand = Random.Range(1, 19);
            // Lookups are exact and case-sensitive, so each object name here, including the
            // capitalised Click-12, has to match the scene.
            if (rand == 1)
                GameObject.Find("click-1").GetComponent<AudioSource>().Play();
            else if (rand == 2)
                GameObject.Find("click-2").GetComponent<AudioSource>().Play();
            else if (rand == 3)
                GameObject.Find("click-3").GetComponent<AudioSource>().Play();
            else if (rand == 4)
                GameObject.Find("click-4").GetComponent<AudioSource>().Play();
            else if (rand == 5)
                GameObject.Find("click-5").GetComponent<AudioSource>().Play();
            else if (rand == 6)
                GameObject.Find("click-6").GetComponent<AudioSource>().Play();
            else if (rand == 7)
                GameObject.Find("click-7").GetComponent<AudioSource>().Play();
            else if (rand == 8)
                GameObject.Find("click-8").GetComponent<AudioSource>().Play();
            else if (rand == 9)
                GameObject.Find("click-9").GetComponent<AudioSource>().Play();
            else if (rand == 10)
                GameObject.Find("click-10").GetComponent<AudioSource>().Play();
            else if (rand == 11)
                GameObject.Find("click-11").GetComponent<AudioSource>().Play();
            else if (rand == 12)
                GameObject.Find("Click-12").GetComponent<AudioSource>().Play();
            else if (rand == 13)
                GameObject.Find("click_1").GetComponent<AudioSource>().Play();
            else if (rand == 14)
                GameObject.Find("click_2").GetComponent<AudioSource>().Play();
            else if (rand == 15)
                GameObject.Find("click_3").GetComponent<AudioSource>().Play();
            else if (rand == 16)
                GameObject.Find("click_4").GetComponent<AudioSource>().Play();
            else if (rand == 17)
                GameObject.Find("click_5").GetComponent<AudioSource>().Play();
            else if (rand == 18)
                GameObject.Find("click_6").GetComponent<AudioSource>().Play();
        }

        /// <summary>
        /// Moves the single shared Hit_03 effect to the target's position and plays it there, so a
        /// second hit relocates the same effect.
        /// </summary>
        public static void hit(string ob)
        {
            // Hit_03 is searched for twice per call, once to move it and once to play it.
            GameObject.Find("Hit_03").transform.position = GameObject.Find(ob).transform.position;
            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        }
        public static void hit(GameObject ob)
        {
            GameObject.Find("Hit_03").transform.position = ob.transform.position;
            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        }

        /// <summary>
        /// Pingpong loop between the current scale and 0.8, each leg taking 0.5 seconds, so the
        /// object keeps pulsing.
        /// </summary>
        public static void pop_up(string str)
        {
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash("x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
        }
        public static void pop_up(GameObject obj)
        {
            iTween.ScaleTo(obj, iTween.Hash("x", 0.8f, "y", 0.8f, "easetype", iTween.EaseType.linear, "time", 0.5f, "looptype", iTween.LoopType.pingPong));
        }

        /// <summary>
        /// Tweens back to a fixed scale of 1 in 0.1 seconds, not to whatever scale the object had
        /// before pop_up.
        /// </summary>
        public static void pop_Stop(string str)
        {
            iTween.ScaleTo(GameObject.Find(str), iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 0.1f));
        }
        public static void pop_Stop(GameObject obj)
        {
            iTween.ScaleTo(obj, iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "time", 0.1f));
        }

        /// <summary>
        /// iTweenPath.GetPath looks up the node list by path_name, and the whole path is crossed in
        /// t seconds regardless of its length.
        /// </summary>
        public static void move_path(GameObject obj, string path_name,float t)
        {
            iTween.MoveTo(obj, iTween.Hash("path", iTweenPath.GetPath(path_name), "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_path(string obj, string path_name, float t)
        {
            iTween.MoveTo(GameObject.Find(obj), iTween.Hash("path", iTweenPath.GetPath(path_name), "easetype", iTween.EaseType.linear, "time", t));
        }

        /// <summary>
        /// ob2's position is read once at call time, so if ob2 moves afterwards, ob still ends at
        /// the old spot.
        /// </summary>
        public static void move_to(GameObject ob, GameObject ob2, float t)
        {
            iTween.MoveTo(ob, iTween.Hash("position", ob2.transform.position, "easetype", iTween.EaseType.linear, "time", t));
        }
        public static void move_to(string ob, string ob2, float t)
        {
            iTween.MoveTo(GameObject.Find(ob), iTween.Hash("position", GameObject.Find(ob2).transform.position, "easetype", iTween.EaseType.linear, "time", t));
        }

        /// <summary>
        /// Drops obj to y 1 with spring easing and waits two seconds, so the one-second tween has
        /// settled, then sends it up to y 4. Like the particle helpers, it needs StartCoroutine.
        /// </summary>
        public static IEnumerator call_out_fun(GameObject obj)
        {
            iTween.MoveTo(obj, iTween.Hash("y", 1f, "easetype", iTween.EaseType.spring, "time", 1f));
            yield return new WaitForSeconds(2f);
            iTween.MoveTo(obj, iTween.Hash("y", 4f, "easetype", iTween.EaseType.spring, "time", 1f));
        }

    }
}
