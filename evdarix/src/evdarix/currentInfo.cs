/*
 * Holds the running session's shared state as static fields on a class that is never needed as an
 * instance: the main form, the logged-in user and shop records, the printer lists and settings,
 * and the network state. Every part of the program reads and writes the same copies.
 */
using CommonClass;
using LitJson;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace evdarix
{
    class currentInfo
    {
        public currentInfo()
        { 
        }

        public static Form current_mainForm = null;

        public static String current_user_id = String.Empty;

       public static String current_user_loginname = String.Empty;

        public static JsonData current_user = null;

        public static JsonData current_shopinfo = null;

        public static List<String> current_printers = new List<string>();

        public static List<String> current_printers_server = new List<string>();

        public static printerSettins current_printersettings = new printerSettins();

        // 打印内容标记
        public static String print_item_obj_jiezhang = "收银小票";
        public static String print_item_obj_checks = "客户确认单"; 

        /// <summary>
        /// Filled from the two label fields when the type initializes. Reassigning either label
        /// later does not change the array's contents.
        /// </summary>
        public static String[] print_item_objs = { print_item_obj_jiezhang,
                                                       print_item_obj_checks
                                                   };

        /// <summary>
        /// Starts as "no network" and uses sysInfo's network-state codes. It holds that value until
        /// other code updates it.
        /// </summary>
        public static int currnet_net_state = sysInfo.NET_NONETWORK;

    }
}
