/*
 * Button handlers that load scenes by an offset from the active scene's build index. Each Problem
 * method steps forward by its number, and each AtProblem method steps back by it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
    
    public class Menu : MonoBehaviour
    {
        /// <summary>
        /// From build index 0 this loads index 1. The resulting index must be a scene listed in the
        /// build settings.
        /// </summary>
        public void Problem_1()
        {
            // In its default single mode, LoadScene replaces the current scene, so each offset is
            // taken from the scene that holds the pressed button.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
        }
        public void Problem_2()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 2);
        }
        public void Problem_3()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 3);
        }
        public void Problem_4()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 4);
        }
        public void Problem_5()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 5);
        }
        public void Problem_6()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 6);
        }
       public void Problem_7()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 7);
        }
        public void Problem_8()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 8);
        }
        public void Problem_9()
        {
            // This needs the build list to hold a scene nine places past the active one.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 9);
        }


        
        /// <summary>
        /// This is the counterpart to the forward methods: from index 5, AtProblem_1 loads 4, so a
        /// scene reached with Problem_n goes back to its origin with AtProblem_n.
        /// </summary>
        public void AtProblem_1()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 1);
        }
        public void AtProblem_2()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 2);
        }
        public void AtProblem_3()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 3);
        }
        public void AtProblem_4()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 4);
        }
        public void AtProblem_5()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 5);
        }
        public void AtProblem_6()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 6);
        }
       public void AtProblem_7()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 7);
        }
        public void AtProblem_8()
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 8);
        }
        public void AtProblem_9()
        {
            // From index 9 this loads 0, so it needs an active index of at least 9.
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 9);
        }
        
        
    }
