/*
 * At startup, gathers the direct children of spawnPoint, picks a random number of them without
 * repeats, and places one randomly chosen tree prefab under each picked child. Every random value
 * comes from GenerateRandomNumber, so the tree count and the child indices share the range zero to
 * child count minus one.
 */
using UnityEngine;
using System.Collections.Generic;

public class TreeSpawner : MonoBehaviour
{
    public List<GameObject> trees = new List<GameObject>();
    public Transform spawnPoint;
    List<Transform> spawnPoints = new List<Transform>();
    List<int> randomNumbers = new List<int>();
    private bool hasMatched;
    private int n;
    private int noOfTrees;

    private void Start()
    {
        for(int i=0; i<spawnPoint.childCount; i++){
            spawnPoints.Add(spawnPoint.GetChild(i));
        }
        // The count is always below the number of children, for example 5 children give 0 to 4
        // trees, so unused indices always remain and the retry loop below ends.
        noOfTrees = GenerateRandomNumber();

        //Generate a random number that does not overlap
        for (int i = 0; i < noOfTrees; i++){
            if (randomNumbers != null){ 
                do{
                    hasMatched = false;
                    n = GenerateRandomNumber();
                    for (int x = 0; x < randomNumbers.Count; x++)
                    {
                        if (n == randomNumbers[x])
                        {
                            hasMatched = true;
                            break;
                        }

                    }
                }while(hasMatched);
                randomNumbers.Add(n);
            }else{
                int num = GenerateRandomNumber();
                randomNumbers.Add(num);
            }
        }

        for (int j = 0; j < randomNumbers.Count; j++){
            // Passing the child as parent makes each tree's transform relative to that spawn
            // point.
            Instantiate(trees[Random.Range(0, trees.Count)], spawnPoints[randomNumbers[j]]);
        }
    }    
    private int GenerateRandomNumber(){
        return Random.Range(0, spawnPoints.Count);
    }
    
}
