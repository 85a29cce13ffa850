/*
 * Plays an intro movie chosen by the brand set in the Inspector, then loads the scene at build
 * index 1.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class SplashVideo : MonoBehaviour
{
    public enum Brand { VG, PELDERIX, ELRITRO, BRAVAREN, WP }

    public Brand currentGameBrand;

    void Start()
    {
        // Every Brand value has a case. Handheld.PlayFullScreenMovie looks these file names up in
        // StreamingAssets, and CancelOnInput lets a tap end the movie early.
        switch (currentGameBrand)
        {
            case Brand.PELDERIX:
                Handheld.PlayFullScreenMovie("PELDERIX.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
                break;
            case Brand.ELRITRO:
                Handheld.PlayFullScreenMovie("Titan.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
                break;
            case Brand.BRAVAREN:
                Handheld.PlayFullScreenMovie("BRAVAREN.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
                break;
            case Brand.VG:
                Handheld.PlayFullScreenMovie("Vital.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
                break;
            case Brand.WP:
                Handheld.PlayFullScreenMovie("Whiplash.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
                break;
        }

        // This runs only after the movie call has returned, so the next scene loads once playback
        // ends or is cancelled.
        SceneManager.LoadScene(1);
    }
}
