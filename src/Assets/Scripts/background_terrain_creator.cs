/*
 * Builds a background grid at Start by instantiating object_amount copies of the_object,
 * object_per_row to a row, each scaled to a random height between 0.5 and vertical_range.
 */
using UnityEngine;

[System.Serializable]
public class background_terrain_creator : MonoBehaviour {

    public int origin_point_x = 0;
    public int origin_point_y = 0;
    public int origin_point_z = 0;

    public int object_width = 1;
    public int object_height = 1;

    public float object_dist_x = 1;
    public float object_dist_y = 1;
    public float vertical_range = 20;

    public int object_per_row = 10;

    public int object_amount = 100;

    public GameObject the_object;

    public UnityScript.Lang.Array object_array = new UnityScript.Lang.Array();

    public bool imported_item = false;

    void Start(){

        int j = 0;
        float x = object_dist_x;
        float y = object_dist_y;
        int offset = 0;

        while (j < object_amount){

            j++;
            offset++;
            // A new row starts whenever j-1 is a multiple of object_per_row, which includes the
            // first object. With dist 1, width 1 and height 1, the first row gets y = 1+1+1 = 3
            // and x runs 1, 3, 5 (dist*offset + width*(offset-1)), and the next row gets y = 5.
            if ((j-1) % object_per_row == 0){
                y = y + object_dist_y + object_height;
                x = object_dist_x;
                offset = 1;
            }
            else
                x = (object_dist_x * offset) + (object_width * (offset - 1));
            // The row value y is placed on world Z, and every copy sits at height origin_point_y.
            GameObject instance = (GameObject)Instantiate(the_object, new Vector3(origin_point_x + x, (0 + origin_point_y), origin_point_z + y), Quaternion.identity);

            // Imported meshes are stood up by the -90 X rotation, so their local Z is the height
            // axis. The integer Random.Range gives a yaw of 0 to 89.
            if (imported_item){
                instance.transform.localScale = new Vector3(object_width, object_height, Random.Range(0.5f, vertical_range));
                instance.transform.eulerAngles = new Vector3(-90, Random.Range(0,90), 0);
            }
            else
                instance.transform.localScale = new Vector3(object_width, Random.Range(0.5f, vertical_range), object_height);
        }
    }
}
