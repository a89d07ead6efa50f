/*
 * Loads localized strings and images from file-based resource sets in ./res/, switching to
 * ./res_default/ when a lookup throws. init picks the folder and reads the culture tag from the
 * "res_type" key into res_type; zh-CHS is used when that value is empty. Any failed lookup in
 * getString or getImage rebuilds both managers against the default folder, so every later call
 * uses it.
 */
using System.Resources;
using System.Drawing;

namespace CommonClass {
public class myResources_v1 {
  public const string RES_TYPE_NONE = "";
  public const string RES_TYPE_ZH_CHS = "zh-CHS";
  public const string RES_TYPE_EN = "en";
  public const string RES_TYPE_ZH_ULY = "zh-ULY";
  public const string RES_TYPE_DEFAULT = RES_TYPE_ZH_CHS;
  private static string BASE_PATH = "./";
  public static string res_type = RES_TYPE_ZH_CHS;
  private static ResourceManager rm_string;
  private static ResourceManager rm_image;

  public static void init() {
    rm_string = ResourceManager.CreateFileBasedResourceManager(
      "string",
      BASE_PATH + "./res/", null);
    
    rm_image = ResourceManager.CreateFileBasedResourceManager(
      "image",
      BASE_PATH + "./res/", null);

    // Creating a file-based manager opens no file; the first GetString does, so a missing ./res/
    // set throws here and triggers the switch.
    try {
      res_type = rm_string.GetString("res_type");
      if ("" == res_type) {
        res_type = RES_TYPE_ZH_CHS;
      }
    } catch {
      rm_string = ResourceManager.CreateFileBasedResourceManager(
        "string",
        BASE_PATH + "./res_default/", null);
      
      rm_image = ResourceManager.CreateFileBasedResourceManager(
        "image",
        BASE_PATH + "./res_default/", null);

      // Errors from the default folder are swallowed, leaving res_type at its earlier value.
      try {
        res_type = rm_string.GetString("res_type");
      } catch { }
      if ("" == res_type) {
        res_type = RES_TYPE_ZH_CHS;
      }
    }
  }
  
  public static string getString(string key) {
    // Stays "" when both the first lookup and the default-folder retry throw.
    string result = "";

    try {
      result = rm_string.GetString(key);
    } catch {
      rm_string = ResourceManager.CreateFileBasedResourceManager(
        "string",
        BASE_PATH + "./res_default/", null);
      
      rm_image = ResourceManager.CreateFileBasedResourceManager(
        "image",
        BASE_PATH + "./res_default/", null);

      try {
        res_type = rm_string.GetString("res_type");

        result = rm_string.GetString(key);
      } catch { }
      if ("" == res_type) {
        res_type = RES_TYPE_ZH_CHS;
      }
    }

    return result;
  }

  public static Image getImage(string key) {
    Image result = null;

    try {
      // A resource that is not an Image makes the cast throw, which also triggers the fallback.
      result = (Image)(rm_image.GetObject(key));
    } catch {
      rm_string = ResourceManager.CreateFileBasedResourceManager(
        "string",
        BASE_PATH + "./res_default/", null);
      
      rm_image = ResourceManager.CreateFileBasedResourceManager(
        "image",
        BASE_PATH + "./res_default/", null);

      try {
        res_type = rm_string.GetString("res_type");

        result = (Image)(rm_image.GetObject(key));
      } catch { }
      if ("" == res_type) {
        res_type = RES_TYPE_ZH_CHS;
      }
    }

    return result;
  }
  
  /// <summary>
  /// The instance operand is ignored, so res + "key" is shorthand for getString and res - "key" for
  /// getImage.
  /// </summary>
  public static string operator+(myResources_v1 tmp, string key) {
    return getString(key);
  }

  public static Image operator-(myResources_v1 tmp, string key) {
    return getImage(key);
  }
}
}
