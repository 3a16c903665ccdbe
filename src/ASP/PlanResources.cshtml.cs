/*
 * Builds the plan resources editor as collapsible panels, each holding quantity rows with an
 * Unlimited checkbox. There is one panel per general resource type, one per server role inside the
 * system type, and one for composite resources. Execute groups the model's resources and calls
 * RenderPlanResources once per section, then writes the script functions that act on the ids and
 * classes those sections carry. Both methods read ViewBag.PlanDetail: its saved Resources fill the
 * quantity boxes and decide which sections open checked. For an existing plan, Execute also writes
 * an EditPlanChecks call that turns saved quantities into checkbox states once the page loads. The
 * markup and the script must keep the same cateRole-based ids and the res-tr and unl classes.
 */
#pragma warning disable 1591

namespace ASP
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Web;
    using System.Web.Helpers;
    using System.Web.Mvc;
    using System.Web.Mvc.Ajax;
    using System.Web.Mvc.Html;
    using System.Web.Routing;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.WebPages;
    using System.Web.WebPages.Html;
using HC.Web;
using HC.Web.Controllers;
using HC.Web.Models;
using HC.Web.Models.CResource;
using HC.Web.Models.Plan;
using HC.Web.Models.Resource;
using HC.Web.Models.Shared;
using HC.Web.Models.Provider;
using HC.Model;
    
    #line 2 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
    
    #line default
    #line hidden
    
    #line 3 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
    using HC.Web.Common;
    
    #line default
    #line hidden
    
    #line 5 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
    
    #line default
    #line hidden
    using System.Web.WebPages.Instrumentation;

/// <summary>
/// The page is typed to PlanResourcesModel, so in Execute Model supplies the GeneralResources and
/// CompositeResources lists that are split into sections. Execute and RenderPlanResources both read
/// ViewBag.PlanDetail on their own.
/// </summary>
public class _Page_Views_Plan_PlanResources_cshtml : System.Web.Mvc.WebViewPage<HC.Web.Models.Plan.PlanResourcesModel> {
#pragma warning disable 1998
#line 1 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"

    /// <summary>
    /// Returns the current request's application object cast to the site's global_asax class. The
    /// cast throws InvalidCastException if the running application object is of any other type.
    /// </summary>
    protected global::BRARENEX.Web.global_asax ApplicationInstance
    {
        get
        {
            return (global::BRARENEX.Web.global_asax)this.Context.ApplicationInstance;
        }
    }
    #line default
    #line hidden
    /// <summary>
    /// All sections are written before the script block, so every row is already parsed by the time
    /// the inline EditPlanChecks call runs. GroupBy orders the general type sections by where each
    /// ResourceType first appears in GeneralResources, so list order decides their order, not
    /// DisplayIndex. DisplayIndex only orders the role sections inside the system type. The
    /// composite section, when written, comes after all of them.
    /// </summary>
    public override void Execute() {
        
        #line 12 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
         
            // Both lists are used without null checks, so the model must supply them. An empty
            // GeneralResources writes no general sections and leaves serverRoles empty, which
            // keeps both role flags false.
            var generalResources = Model.GeneralResources;
            // CompositeResources goes to RenderPlanResources unchanged as an object, where it is
            // cast to List<CResourceModel>, so that must be its runtime type. The general lists
            // are rebuilt with ToList before each call, which meets the helper's
            // List<ResourceModel> cast as long as their elements are ResourceModel.
            var compositeResources = Model.CompositeResources;
            // Each resource type becomes its own section, except the system type, which is split
            // further by server role below.
            var gResByType = generalResources.GroupBy(r => r.ResourceType).ToList();

            // The roles come from all general resources, not just system ones. List.Contains
            // compares strings ordinally, which is why the enum names are lowercased before the
            // test. For example, roles {"exchangeserver"} give Count 1 and set the Exchange flag.
            // Roles {"exchangeserver", "msonline"} set neither flag, because Count is then 2.
            var serverRoles = generalResources.Where(record => !string.IsNullOrEmpty(record.ServerRoleTypes)).Select(record => record.ServerRoleTypes).Distinct().ToList();
            // Only true when every non-empty role across the general resources is the Exchange
            // server role. It is passed as ishideGeneralResource for non-system types, so the
            // bandwidth row is left out of those sections.
            var isExchangeOnlyServerRole = serverRoles.Contains(RoleTypesEnum.EXCHANGESERVER.ToString().ToLowerInvariant()) && serverRoles.Count == 1;
            



            // Only true when the Microsoft Online role is the sole non-empty role. It is passed as
            // ishideResourceSection for non-system types, so those whole sections are not
            // rendered.
            var isMsonlineOnlyServerRole = serverRoles.Contains(RoleTypesEnum.MSONLINE.ToString().ToLowerInvariant()) && serverRoles.Count == 1;

            // keyType is compared to the enum name with plain string equality. Only a key spelled
            // exactly "system" is split by role; any other key is rendered as one section and used
            // as its cateRole.
            foreach (var itemByType in gResByType)
            {
                var keyType = itemByType.Key;
                // ToList keeps the items in their GeneralResources order, and that order becomes
                // the row order inside the section.
                var resources = itemByType.ToList();




                // Calls in this branch pass neither role flag, so the defaults stay false. The
                // bandwidth row and the sections themselves are always written for system roles,
                // whatever the Exchange or Microsoft Online checks found.
                if (keyType == ResourceTypesEnum.system.ToString())
                {
                    // One entry per role, with the lowest DisplayIndex of its resources, so each
                    // role's section is written once.
                    var serverRolesByType = resources.GroupBy(r => r.ServerRoleTypes).Select(g => new { ServerRoleTypes = g.Key, DisplayIndex = g.Min(r => r.DisplayIndex) }).ToList();

                    // The DisplayIndex order decides the top-to-bottom order of the role sections
                    // on the page.
                    var serverRolesSortedByType = serverRolesByType.OrderBy(i => i.DisplayIndex);
                    // OrderBy is a stable sort, so roles tied on their lowest DisplayIndex keep
                    // the order in which their first resource appears. System resources with a
                    // null ServerRoleTypes form one group with a null key. That section then gets
                    // the ids "head" and "1", the localisation key "Res", and no provider row,
                    // because that row needs a non-empty cateRole.
                    foreach (var cateRole in serverRolesSortedByType)
                    {
                        // The role's rows are picked again from the type's list by exact string
                        // match and keep their original order. A null role matches only resources
                        // whose role is also null.
                        var groupResource = resources.Where(r => r.ServerRoleTypes == cateRole.ServerRoleTypes).ToList();
                        // FirstOrDefault cannot return null here, because every cateRole entry
                        // came from at least one resource in this list. The provider mode of the
                        // first resource in the role stands for the whole role.
                        var providerView = groupResource.FirstOrDefault().ProviderSelection;

                        // The provider picker row is only shown when the role's provider selection
                        // is manual.
                        Write(RenderPlanResources(false, groupResource, cateRole.ServerRoleTypes, providerView == ProviderTypeOptionsEnum.manual.ToString()));
                    }
                }
                else
                {
                    // The type name serves as cateRole, so it becomes part of the element ids and
                    // the localisation key for this section.
                    Write(RenderPlanResources(false, resources, keyType, false, isExchangeOnlyServerRole, isMsonlineOnlyServerRole));
                }



            }

            // An empty composite list renders no composite section at all.
            if (compositeResources.Any())
            {
                // The composite branch ignores cateRole and showProviders and uses its own fixed
                // ids.
                Write(RenderPlanResources(true, compositeResources, "", false));

            }


        
        #line default
        #line hidden
        // Separates the last section's markup from the script block that follows.
        WriteLiteral("\r\n\r\n\r\n");

        
        #line 120 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
     



        
        #line default
        #line hidden
        // ToggleResources and ToggleCResources strip the first "1" from the checkbox id to find
        // the body div. The checkbox id is cateRole + "1" and the div id is cateRole, so this only
        // lines up while cateRole has no "1" of its own before the suffix. EditPlanChecks turns a
        // saved quantity of 0 into a click on the row's input.exc and a quantity of -1 into a
        // click on input.unl, which switches those rows into their checkbox state. CheckMinVal
        // forces any value at or below zero to 0 on blur. CheckMaxVal switches a row to unlimited
        // once the typed value reaches 99999999. ExcludeAll sets every text box in the section to
        // 0 and unchecks every checkbox. SetAllAsUnlimited checks each checkbox and runs
        // SetUnlimited on it. SetUnlimited remembers the numeric value in prev-val, then shows the
        // localised word in a disabled text box.
        WriteLiteral("\r\n\r\n\r\n<script>\r\n\r\n    function ToggleCResources(sender) {\r\n        var id = sender.id;" +
"\r\n        var checkboxValue = $(\"#\" + id).is(\":checked\");\r\n        id = id.repla" +
"ce(\"1\", \"\");\r\n        var divId = \"#\" + id;\r\n        if (checkboxValue) {\r\n      " +
"      $(divId).addClass(\"panel-collapse collapse in\");\r\n            $(\".ibox-t" +
"ools\", $(sender).closest(\".panel-heading\")).removeClass(\"hidden\");\r\n        }\r" +
"\n        else {\r\n            $(divId).removeClass(\"panel-collapse collapse in" +
" \");\r\n            $(divId).addClass(\"panel-body panel-collapse collapse \");\r\n  " +
"          $(\".ibox-tools\", $(sender).closest(\".panel-heading\")).addClass(\"hidde" +
"n\");\r\n        }\r\n    }\r\n    function ToggleResources(sender) {\r\n        var id " +
"= sender.id;\r\n        var checkboxValue = $(\"#\" + id).is(\":checked\");\r\n        " +
"id = id.replace(\"1\", \"\");\r\n        var divId = \"#\" + id;\r\n        if (checkb" +
"oxValue) {\r\n            $(divId).addClass(\"panel-collapse collapse in\");\r\n    " +
"        $(\".ibox-tools\", $(sender).closest(\".panel-heading\")).removeClass(\"hid" +
"den\");\r\n        }\r\n        else {\r\n            $(divId).removeClass(\"panel-c" +
"ollapse collapse in \");\r\n            $(divId).addClass(\"panel-body panel-collap" +
"se collapse \");\r\n            $(\".ibox-tools\", $(sender).closest(\".panel-heading" +
"\")).addClass(\"hidden\");\r\n        }\r\n    }\r\n    function EditPlanChecks() {\r\n\r" +
"\n        $(\".res-tr\", $(\"#planrescontainer\")).each(function () {\r\n\r\n            var" +
" qty = $(\"input[type=\'text\']\", $(this)).val();\r\n            if (qty == 0) {\r\n    " +
"            $(this).find(\"input.exc\").trigger(\'click\');\r\n            } else if (" +
"qty == -1) {\r\n                $(this).find(\"input.unl\").trigger(\'click\');\r\n       " +
"     }\r\n        });\r\n    }\r\n    function CheckMinVal(sender) {\r\n        var q" +
"ty = $(sender).val();\r\n        if (qty <= 0) {\r\n            $(sender).val(0);\r\n " +
"       }\r\n    }\r\n    function CheckMaxVal(sender) {\r\n        var $tr = $(sende" +
"r).closest(\"tr\");\r\n        var qty = $(sender).val();\r\n        if (qty >= 9999" +
"9999) {\r\n            $tr.find(\"input.unl\").trigger(\'click\');\r\n        }\r\n    }\r" +
"\n    //function SetExcluded(sender) {\r\n    //    var $tr = $(sender).closest(\"" +
"tr\");\r\n    //    $tr.find(\".unl\").prop(\"checked\", \"\");\r\n    //    if ($(sender" +
").is(\":checked\")) {\r\n    //        if (!isNaN($tr.find(\"input[type=text]\").val()" +
")) {\r\n    //            $(sender).attr(\"prev-val\", $tr.find(\"input[type=text]\").v" +
"al());\r\n    //        }\r\n\r\n    //        $tr.find(\"input[type=text]\").val(\"Excluded\"" +
").attr(\"disabled\", \"disabled\");\r\n    //        $tr.find(\"td:first\").css(\"text-de" +
"coration\", \"line-through\");\r\n\r\n    //    } else {\r\n    //        var prevVal " +
"= $(sender).attr(\"prev-val\");\r\n    //        if (!isNaN(prevVal)) {\r\n    //       " +
"     if (prevVal <= 0) prevVal = 1;\r\n    //            $tr.find(\"input[type=text]\")." +
"val(prevVal).removeAttr(\"disabled\");\r\n    //        }\r\n\r\n    //        $tr.fin" +
"d(\"td:first\").css(\"text-decoration\", \"\");\r\n    //    }\r\n    //}\r\n    function E" +
"xcludeAll(cate) {\r\n        $(\"#\" + cate + \" input[type=text]\", \"#planrescontaine" +
"r\").each(function () {\r\n            $(this).val(0).removeAttr(\"disabled\");\r\n      " +
"  });\r\n\r\n        $(\"#\" + cate + \" input[type=checkbox]\", \"#planrescontainer\").eac" +
"h(function () {\r\n            $(this).prop(\"checked\",\"\");\r\n        });\r\n    }\r\n   " +
" function SetAllAsUnlimited(cate) {\r\n        $(\"#\" + cate + \" input[type=checkbox" +
"]\", \"#planrescontainer\").each(function () {\r\n            $(this).prop(\"checked\"," +
" \"checked\");\r\n            SetUnlimited(this);\r\n        });\r\n    }\r\n    function S" +
"etUnlimited(sender) {\r\n        var $tr = $(sender).closest(\"tr\");\r\n        $" +
"tr.find(\".exc\").prop(\"checked\", \"\");\r\n        if ($(sender).is(\":checked\")) {\r\n " +
"           if (!isNaN($tr.find(\"input[type=text]\").val())) {\r\n                $(" +
"sender).attr(\"prev-val\", $tr.find(\"input[type=text]\").val());\r\n            }\r\n          " +
"  $tr.find(\"input[type=text]\").val(\"");

        #line default
        #line hidden
        
        #line 203 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                              // The localised "Unlimited" text is written into a
                                              // JavaScript string literal. It is also the value
                                              // shown in the disabled box, so it must not hold a
                                              // double quote.
                                              Write(Localizer.T(Html, "add-plan","Unlimited" ));

        #line default
        #line hidden
        // When unlimited is unchecked, a remembered value of 0 or below is replaced by
        // data-default if that is above zero, otherwise by 1. For example, prev-val 0 with
        // data-default 5 restores 5, and with data-default 0 it restores 1.
        WriteLiteral("\").attr(\"disabled\", \"disabled\");\r\n        } else {\r\n            var prev" +
"Val = $(sender).attr(\"prev-val\");\r\n            if (!isNaN(prevVal)) {\r\n         " +
"       if (prevVal <= 0) {\r\n                    var defaultVal = $tr.find(\"input" +
"[type=text]\").data(\"default\");\r\n                    if (!isNaN(defaultVal) &&" +
" defaultVal > 0)\r\n                        prevVal = defaultVal;\r\n              " +
"      else prevVal = 1;\r\n                }\r\n                $tr.find(\"input[type" +
"=text]\").val(prevVal).removeAttr(\"disabled\");\r\n            }\r\n        }\r\n     " +
"   $tr.find(\"td:first\").css(\"text-decoration\", \"\");\r\n    }\r\n\r\n");

        
        #line 227 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
     
        // The EditPlanChecks call is only emitted for an existing plan (PlanId above zero). Its
        // saved 0 and -1 quantities are then shown as checkbox states on load, while a new plan
        // keeps the raw defaults.
        var planDetail = (PlanModel)ViewBag.PlanDetail;

        // A missing ViewBag entry casts to null, and then no call is written. An entry of any type
        // other than PlanModel makes the cast throw InvalidCastException.
        if (planDetail != null)
        {
            // A PlanId of 0 or below counts as a new plan. The boxes then keep the values
            // RenderPlanResources wrote, with no checkbox states applied on load.
            if (planDetail.PlanId > 0)
            {


        
        #line default
        #line hidden
        // Indentation in front of the call inside the script block.
        WriteLiteral("            ");

        
        #line 235 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
       // The call is written as plain script text, so it runs as soon as the browser parses this
       // block, after all section markup. For a saved -1 it clicks the row's unl checkbox. That
       // click stores -1 in prev-val and shows the Unlimited word in a disabled box.
       Write("EditPlanChecks();");

        
        #line default
        #line hidden
        // Ends the line that holds the call.
        WriteLiteral("\r\n");

        
        #line 236 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
            }
        }

        
        #line default
        #line hidden
        // Closes the script block; when the EditPlanChecks call is written, it sits just before
        // this tag.
        WriteLiteral("\r\n</script>\r\n");
    }

        
        #line 240 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
     


    /// <summary>
    /// This renders one panel section. With isComposite false, roleResources must be a
    /// List&lt;ResourceModel&gt;; with it true, a List&lt;CResourceModel&gt;. Any other type fails
    /// the cast. Ids, data-role and the localisation key all derive from cateRole.
    /// </summary>
    public System.Web.WebPages.HelperResult RenderPlanResources(bool isComposite,
        object roleResources, string cateRole, bool showProviders, bool ishideGeneralResource = false, bool ishideResourceSection = false)
    {
        // Calling RenderPlanResources writes nothing by itself. The lambda runs when Execute
        // passes the HelperResult to Write, and ViewBag, Html and Url are read at that moment.
        return new System.Web.WebPages.HelperResult(__razor_helper_writer => {
            
            #line default
            #line hidden
            
            #line 243 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
             
                // The same ViewBag.PlanDetail drives the prefill here as in Execute. Some branches
                // below read it without a null check.
                var planDetail = (PlanModel)ViewBag.PlanDetail;

                // isComposite alone picks both the branch and the list type. cateRole,
                // showProviders and both hide flags are read only in the general branch.
                if (!isComposite)
                { var resources = ((List<ResourceModel>)roleResources);

                    // Each of these flags is written bare inside the header checkbox tag, so ""
                    // leaves the box unchecked and "checked" checks it. Global sections use
                    // isChecked and all others use expandResource.
                    var expandResource = "";
                    // The body div's class joins panel-body, checkResource and tableAdditionClass
                    // with spaces. Global therefore gets "panel-body panel-collapse collapse in".
                    // A collapsed non-global section gets "panel-body  panel-body panel-collapse
                    // collapse", and an opened one ends in " in".
                    string tableAdditionClass = "panel-body panel-collapse collapse";
                    var checkResource = "";
                    var isChecked = "";
                    // The "global" section is always rendered checked and expanded, whatever the
                    // saved plan holds.
                    if (cateRole == "global")
                    {
                        // checkResource is set only for global. Every other section leaves it
                        // empty and takes its open or closed state from tableAdditionClass alone.
                        checkResource = "panel-collapse collapse in";
                        isChecked = "checked";
                        tableAdditionClass = "";
                    }
                    else
                    {
                        // A section opens expanded if any one of its resources has a saved
                        // non-composite quantity above 0 or of -1. With several matches, the last
                        // one simply sets the same values again.
                        foreach (var keyResource in resources)
                        {
                            if (planDetail != null)
                            {
                                if (planDetail.Resources != null)
                                {
                                    // FirstOrDefault takes the first saved non-composite entry
                                    // with this ResourceId and ignores any later duplicates. The
                                    // quantity prefill below matches the same way, so the header
                                    // state and the box values agree.
                                    var selRes = planDetail.Resources.FirstOrDefault(r => !r.IsComposite && r.ResourceId == keyResource.ResourceId);
                                    if (selRes != null)
                                    {
                                        // A quantity of -1 means unlimited and counts as included,
                                        // while 0 means excluded and leaves the section collapsed.
                                        if (selRes.Quantity > 0 || selRes.Quantity == -1)
                                        {
                                            // Both values move together, so the header checkbox
                                            // and the body div can't disagree about whether the
                                            // section is open.
                                            expandResource = "checked";
                                            tableAdditionClass = "panel-body panel-collapse collapse in";
                                        }
                                    }
                                }
                            }

                        }
                    }
                    // Three ids come from cateRole: cateRole + "head" for the group, cateRole +
                    // "1" for the header checkbox, and cateRole alone for the body div.
                    // ToggleResources, ExcludeAll and SetAllAsUnlimited all depend on this
                    // pattern.
                    var resSectionId = cateRole + "head";
                    // For cateRole "web" this gives the group "webhead", the checkbox "web1" and
                    // the body "web". ToggleResources strips the "1" from "web1" and reaches
                    // "#web".
                    var resCheckboxId = cateRole + "1";

                    // When the section is hidden, nothing at all is written for it, including its
                    // quantity inputs.
                    if (!ishideResourceSection)
                    {

            
            #line default
            #line hidden
// Nesting is row, then panel-group, then panel, then heading and body. ToggleResources finds the
// tools div through the .panel-heading closest to the clicked checkbox.
WriteLiteralTo(__razor_helper_writer, "            <div");

WriteLiteralTo(__razor_helper_writer, " class=\"row\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <div");

WriteLiteralTo(__razor_helper_writer, " class=\"panel-group   res-section\"");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 3772), Tuple.Create("\"", 3785)
            
            #line 300 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
, Tuple.Create(Tuple.Create("", 3777), Tuple.Create<System.Object, System.Int32>(resSectionId
            
            #line default
            #line hidden
, 3777), false)
);

WriteLiteralTo(__razor_helper_writer, " data-role=\"");

// WriteTo HTML-encodes cateRole, so characters such as & and " are escaped inside data-role.
WriteTo(__razor_helper_writer, 
            #line 300 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                                                     cateRole

            
            #line default
            #line hidden
);

WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"panel panel-default\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"panel-heading\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                            <div");

// The title div holds the section checkbox and its localised label; the tools div follows as its
// sibling.
WriteLiteralTo(__razor_helper_writer, " class=\"panel-title checkbox planresourcescheckbox\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

            
            #line 305 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                 // The two branches differ only in which checked flag is written:
                                 // isChecked for global, expandResource for the others.
                                 if (cateRole == "global")
                                {

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                                    <label");

WriteLiteralTo(__razor_helper_writer, " class=\"\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                        <b>\r\n                                         " +
"   <input");

// The global checkbox follows the same cateRole + "1" id pattern, so ToggleResources reaches the
// global body the same way as any other section's.
WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 4249), Tuple.Create("\"", 4261)
            
            #line 308 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
, Tuple.Create(Tuple.Create("", 4254), Tuple.Create<System.Object, System.Int32>(resCheckboxId
            
            #line default
            #line hidden
, 4254), false)
);

WriteLiteralTo(__razor_helper_writer, " type=\"checkbox\"");

WriteLiteralTo(__razor_helper_writer, " ");

WriteTo(__razor_helper_writer, 
            #line 308 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                                                  isChecked

            
            #line default
            #line hidden
);

// The global checkbox is not disabled. A user can still uncheck it and collapse the section after
// it renders open.
WriteLiteralTo(__razor_helper_writer, " class=\"res-selected\" onclick=\"ToggleResources(this);\"/>\r\n");

WriteLiteralTo(__razor_helper_writer, "                                            ");

            
            #line 315 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                       // The localisation key is "Res" plus cateRole. For example,
                                       // cateRole "system" gives "Ressystem".
                                       WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "Res"+ cateRole));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n                                        </b>\r\n                        " +
"                </label>\r\n");

            
            #line 318 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                }
                                else
                                {

            
            #line default
            #line hidden
// Apart from the checked flag, this markup matches the global branch, down to the handler and the
// localisation key rule.
WriteLiteralTo(__razor_helper_writer, "                                    <label>\r\n                                        <b>\r\n                  " +
"                          <input");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 4770), Tuple.Create("\"", 4782)
            
            #line 322 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
, Tuple.Create(Tuple.Create("", 4775), Tuple.Create<System.Object, System.Int32>(resCheckboxId
            
            #line default
            #line hidden
, 4775), false)
);

WriteLiteralTo(__razor_helper_writer, " type=\"checkbox\"");

WriteLiteralTo(__razor_helper_writer, " ");

WriteTo(__razor_helper_writer, 
            #line 322 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                                                  expandResource

            
            #line default
            #line hidden
);

WriteLiteralTo(__razor_helper_writer, " class=\"res-selected\" onclick=\" ToggleResources(this) \"/>\r\n");

WriteLiteralTo(__razor_helper_writer, "                                            ");

            
            #line 329 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                       // Each non-global title also comes from "Res" + cateRole,
                                       // so every role or type that can appear needs a matching
                                       // "add-plan" entry.
                                       WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "Res" + cateRole));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n                                        </b>\r\n                        " +
"                </label>\r\n");

            
            #line 332 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                }

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                            </div>\r\n                            <div");

// The tools menu is hidden unless the section opens checked. ToggleResources shows or hides it
// afterwards.
WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 5147), Tuple.Create("\"", 5251)
            
            #line 334 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
, Tuple.Create(Tuple.Create("", 5155), Tuple.Create("ibox-tools", 5155), true)
, Tuple.Create(Tuple.Create(" ", 5165), Tuple.Create("pull-right", 5166), true)
, Tuple.Create(Tuple.Create(" ", 5176), Tuple.Create("mb-23", 5177), true)
, Tuple.Create(Tuple.Create("  ", 5182), Tuple.Create<System.Object, System.Int32>((expandResource == "checked" || isChecked == "checked" ? "" : "hidden")
            
            #line default
            #line hidden
, 5184), false)
);

// The wrench link opens a two-item dropdown. Both items act only on this section's body, which
// they find by the cateRole id.
WriteLiteralTo(__razor_helper_writer, ">\r\n                                <a");

WriteLiteralTo(__razor_helper_writer, " class=\"dropdown-toggle\"");

WriteLiteralTo(__razor_helper_writer, " data-toggle=\"dropdown\"");

WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                    <i");

WriteLiteralTo(__razor_helper_writer, " class=\"fa fa-wrench\"");

WriteLiteralTo(__razor_helper_writer, "></i>\r\n                                </a>\r\n                                <ul");

WriteLiteralTo(__razor_helper_writer, " class=\"dropdown-menu dropdown-user\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                    <li>\r\n                                        <a");

WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

// cateRole goes into a single-quoted JavaScript argument, so a quote in it would break the
// handler.
WriteAttributeTo(__razor_helper_writer, "onclick", Tuple.Create(" onclick=\"", 5619), Tuple.Create("\"", 5660)
            
            #line 340 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
, Tuple.Create(Tuple.Create("", 5629), Tuple.Create("SetAllAsUnlimited(\'", 5629), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 5648), Tuple.Create<System.Object, System.Int32>(cateRole
            
            #line default
            #line hidden
, 5648), false)
, Tuple.Create(Tuple.Create("", 5657), Tuple.Create("\');", 5657), true)
);

WriteLiteralTo(__razor_helper_writer, ">");

            
            #line 340 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                                           // SetAllAsUnlimited checks each box and calls
                                                                                           // SetUnlimited on it directly. On a row that is
                                                                                           // already unlimited, isNaN of the shown word is
                                                                                           // true, so prev-val keeps the number it stored
                                                                                           // before.
                                                                                           WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "SetAllUnlimited"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</a>\r\n                                    </li>\r\n                    " +
"                <li>\r\n                                        <a");

WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

// ExcludeAll works on the body div, so the header checkbox with id cateRole + "1" sits outside it
// and keeps its state. Boxes that were unlimited become enabled and read 0. Their unl checkboxes
// are unchecked without SetUnlimited running, so the stored prev-val stays on them.
WriteAttributeTo(__razor_helper_writer, "onclick", Tuple.Create(" onclick=\"", 5842), Tuple.Create("\"", 5876)
            
            #line 342 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
, Tuple.Create(Tuple.Create("", 5852), Tuple.Create("ExcludeAll(\'", 5852), true)
            
            #line default
            #line hidden
, Tuple.Create(Tuple.Create("", 5864), Tuple.Create<System.Object, System.Int32>(cateRole
            
            #line default
            #line hidden
, 5864), false)
, Tuple.Create(Tuple.Create("", 5873), Tuple.Create("\');", 5873), true)
);

WriteLiteralTo(__razor_helper_writer, ">");

            
            #line 342 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                                         WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "ExcludeAll"));

            
            #line default
            #line hidden
// Closes the heading. The div opened next is the body that ToggleResources shows or hides and that
// both tool actions search.
WriteLiteralTo(__razor_helper_writer, "</a>\r\n                                    </li>\r\n                  " +
"              </ul>\r\n                            </div>\r\n                        " +
"</div>\r\n                        <div");

// The body id is cateRole alone. ToggleResources derives this id by removing "1" from the checkbox
// id, and ExcludeAll and SetAllAsUnlimited build their "#" selector from it.
WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 6095), Tuple.Create("\"", 6109)
            
            #line 345 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
, Tuple.Create(Tuple.Create("", 6100), Tuple.Create<System.Object, System.Int32>(cateRole
            
            #line default
            #line hidden
, 6100), false)
);

WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 6110), Tuple.Create("\"", 6154)
, Tuple.Create(Tuple.Create("", 6118), Tuple.Create("panel-body", 6118), true)
, Tuple.Create(Tuple.Create(" ", 6128), Tuple.Create<System.Object, System.Int32>(checkResource
            
            #line default
            #line hidden
, 6129), false)
, Tuple.Create(Tuple.Create(" ", 6144), Tuple.Create<System.Object, System.Int32>(tableAdditionClass
            
            #line default
            #line hidden
, 6145), false)
);

WriteLiteralTo(__razor_helper_writer, ">\r\n                            <table");

WriteLiteralTo(__razor_helper_writer, " class=\"table table-responsive border-less valign-mid\"");

// The provider row, when written, comes first in this table, above every resource row.
WriteLiteralTo(__razor_helper_writer, ">\r\n");

                                // The provider row needs a non-empty cateRole, because the
                                // combobox id and the provider query are built from it.
                                if (showProviders && !string.IsNullOrEmpty(cateRole))
                                {

                                    // Starts empty and becomes null if the join below finds no
                                    // match. Either value goes to the combobox as SelValue.
                                    var selectedValue = "";
                                    if (planDetail != null)
                                    {
                                        // With Resources null, selectedValue stays "". The join
                                        // below only runs when saved resources exist.
                                        if (planDetail.Resources != null)
                                        {
                                            // The preselected provider is the ProviderName of the
                                            // first saved non-composite resource that joins to
                                            // this group. If nothing matches it stays null.
                                            selectedValue = resources.Join(planDetail.Resources.Where(r => !r.IsComposite), ar => ar.ResourceId, pr => pr.ResourceId, (ar, pr) => pr.ProviderName).FirstOrDefault();
                                        }
                                    }

            
            #line default
            #line hidden
// This row holds the localised "SelectProvider" label in one cell and the provider combobox,
// spanning two columns, in the other.
WriteLiteralTo(__razor_helper_writer, "                                    <tr>\r\n                                        <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-6 res-lbl\"");

WriteLiteralTo(__razor_helper_writer, ">");

            
            #line 360 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                                                           WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "SelectProvider"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</td>\r\n                                        <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-6\"");

WriteLiteralTo(__razor_helper_writer, " colspan=\"2\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

                                            // planDetail is dereferenced without a null check, so
                                            // a manual-provider section needs ViewBag.PlanDetail
                                            // set. The provider is locked once an existing plan
                                            // has sold instances.
                                            var isDisable = planDetail.PlanId > 0 && planDetail.SoldInstances > 0;

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n\r\n");

// Indentation in front of the combobox partial's markup.
WriteLiteralTo(__razor_helper_writer, "                                            ");

            
            #line 365 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                       // The provider list is fetched by the combobox with
                                       // ProviderName set to cateRole and ConfiguredOnly=true.
                                       // OnComplete passes 1 so the toggle can tell the initial
                                       // load apart from a user change.
                                       WriteTo(__razor_helper_writer, Html.Partial("AsyncCombobox", new AsyncComboboxModel
                                            {
                                                Id = "Providers" + cateRole,
                                                Name = "Providers" + cateRole,
                                                Url = Url.Action("GetProviderTypes", "Providers") + "?ProviderName=" + cateRole + "&Platform=&ConfiguredOnly=true",
                                                OnChange = "Plan.TogglePlanResources('#Providers" + cateRole + "');",
                                                OnComplete = "Plan.TogglePlanResources('#Providers" + cateRole + "',1);",
                                                CssClass = "form-control-min",
                                                SelValue = selectedValue,
                                                IsDisabled = isDisable,
                                            }));

            
            #line default
            #line hidden
// Closes the provider row, before any resource rows are written.
WriteLiteralTo(__razor_helper_writer, "\r\n                                        </td>\r\n\r\n        " +
"                            </tr>\r\n");

            
            #line 377 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                }

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                                ");

            
            #line 378 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                 // limitCount ensures the hidden limitFlag input is written only
                                 // once per section, at the first limit-type resource.
                                 var limitCount = 0;
                                 // Rows follow the order of resources. Each pass writes at most
                                 // one quantity row, plus the component markup after it when the
                                 // resource has components.
                                 foreach (var keyResource in resources)
                                {
                                    // With saved plan resources, the saved quantity is used, or 0
                                    // if this resource is absent from them. Only when there are no
                                    // saved resources does the resource's DefaultValue apply.
                                    var selectedValue = 0;
                                    // Only a null planDetail or a null Resources falls back to
                                    // DefaultValue. An empty Resources list still counts as saved,
                                    // so every row in a section then starts at 0.
                                    if (planDetail != null && planDetail.Resources != null)
                                    {
                                        var selRes = planDetail.Resources.FirstOrDefault(r => !r.IsComposite && r.ResourceId == keyResource.ResourceId);
                                        if (selRes != null)
                                        {
                                            // A saved -1 is written as the raw number. If
                                            // EditPlanChecks switches it to unlimited and the user
                                            // later unchecks it, prev-val -1 and data-default -1
                                            // are both at or below zero, so the box is restored to
                                            // 1.
                                            selectedValue = selRes.Quantity;
                                        }
                                    }
                                    else {

                                        // On this path DefaultValue also becomes data-default, so
                                        // unchecking unlimited can fall back to it.
                                        selectedValue = keyResource.DefaultValue;

                                    }
                                    // ishideGeneralResource drops only the row whose SystemName is
                                    // "bandwidth". Its components below are still rendered.
                                    if (!ishideGeneralResource || (keyResource.SystemName != "bandwidth"))
                                    {

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                                        <tr");

// The row's data-toggle holds the supported role providers, and the provider toggle script can
// match rows against it.
WriteLiteralTo(__razor_helper_writer, " data-toggle=\"");

// WriteTo encodes the value. When SupportedRoleProviders is null nothing is written, which leaves
// data-toggle="".
WriteTo(__razor_helper_writer, 
            #line 410 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                                                          keyResource.SupportedRoleProviders

            
            #line default
            #line hidden
);

WriteLiteralTo(__razor_helper_writer, "\"");

// EditPlanChecks walks every .res-tr row inside #planrescontainer and reads the value of the row's
// first text input.
WriteLiteralTo(__razor_helper_writer, " class=\"res-tr \"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                            <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-6 res-lbl\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

            
            #line 412 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                 // Limit-type resources get a star after their name.
                                                 if (keyResource.ResourceBehaviourType == ResourceBehaviourTypeEnum.limit.ToString())
                                                {

            
            #line default
            #line hidden
            
            #line 414 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                               WriteTo(__razor_helper_writer, keyResource.DisplayName);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                                                    <sup>*</sup>\r\n");

            
            #line 416 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                        // limitCount is a local of this call, so each
                                                        // section that holds limit resources writes its own
                                                        // hidden input. With three limit rows, the first
                                                        // writes the input and sets limitCount to 1, and the
                                                        // other two only get the star.
                                                        if (limitCount == 0)
                                                    {

            
            #line default
            #line hidden
// The hidden input has the fixed id and name limitFlag and the value true.
WriteLiteralTo(__razor_helper_writer, "                                                        <input");

WriteLiteralTo(__razor_helper_writer, " type=\"hidden\"");

WriteLiteralTo(__razor_helper_writer, " id=\"limitFlag\"");

WriteLiteralTo(__razor_helper_writer, " name=\"limitFlag\"");

WriteLiteralTo(__razor_helper_writer, " value=\"true\"");

WriteLiteralTo(__razor_helper_writer, "/>\r\n");

            
            #line 418 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                    }
                                                    limitCount++;

            
            #line default
            #line hidden
            
            #line 419 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                }
                                                else
                                                {

            
            #line default
            #line hidden
            
            #line 422 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                               // Non-limit resources show only their DisplayName,
                                               // encoded by WriteTo and without the star.
                                               WriteTo(__razor_helper_writer, keyResource.DisplayName);

            
            #line default
            #line hidden
            
            #line 423 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                }

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "                                            </td>\r\n                   " +
"                         <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-2\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                                <input");

// The box takes whole quantities. SetUnlimited later overwrites its content with the localised
// word and disables it while the row is unlimited.
WriteLiteralTo(__razor_helper_writer, " type=\"text\"");

// The min check runs on blur and the max check on each keyup, once the typed character has landed.
WriteLiteralTo(__razor_helper_writer, " onblur=\" CheckMinVal(this); \"");

// The check compares against 99999999, so typing the eighth 9 clicks unl. SetUnlimited then stores
// 99999999 in prev-val and replaces the box text with the Unlimited word.
WriteLiteralTo(__razor_helper_writer, " onkeyup=\" CheckMaxVal(this); \"");

// Every quantity input shares id and name "Qty". data-resid is what ties each value back to its
// resource.
WriteLiteralTo(__razor_helper_writer, " data-resid=\"");

// data-resid carries ResourceId, the same key the header and prefill lookups match on.
WriteTo(__razor_helper_writer, 
            #line 426 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                                                              keyResource.ResourceId

            
            #line default
            #line hidden
);

WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " class=\" form-control\"");

// Every row reuses the id Qty. None of the functions written above looks a box up by id; each
// reaches it through its row or its section.
WriteLiteralTo(__razor_helper_writer, " id=\"Qty\"");

WriteLiteralTo(__razor_helper_writer, " name=\"Qty\"");

// value and data-default are both the prefilled quantity. Unchecking unlimited therefore falls
// back to this starting value when the remembered one is 0 or below.
WriteAttributeTo(__razor_helper_writer, "value", Tuple.Create(" value=\"", 11389), Tuple.Create("\"", 11401)
            
            #line 426 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
, Tuple.Create(Tuple.Create("", 11397), Tuple.Create<System.Object, System.Int32>(selectedValue
            
            #line default
            #line hidden
, 11397), false)
);

// A row prefilled with 7 that is edited to 0 and then checked unlimited stores prev-val 0.
// Unchecking it falls back to data-default, so 7 comes back.
WriteLiteralTo(__razor_helper_writer, " data-default=\"");

WriteTo(__razor_helper_writer, 
            #line 426 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                                                                                               selectedValue

            
            #line default
            #line hidden
);

WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " style=\"min-width: 100px;\"");

WriteLiteralTo(__razor_helper_writer, "/>\r\n                                            </td>\r\n                   " +
"                         <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-4\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                                <div");

WriteLiteralTo(__razor_helper_writer, " class=\"\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                                    <label");

WriteLiteralTo(__razor_helper_writer, " class=\"checkbox-inline\"");

WriteLiteralTo(__razor_helper_writer, "><input");

// unl is the class EditPlanChecks and CheckMaxVal click. Checking it runs SetUnlimited, which
// first unchecks any .exc box in the same row.
WriteLiteralTo(__razor_helper_writer, " type=\"checkbox\"");

WriteLiteralTo(__razor_helper_writer, " class=\"unl\"");

WriteLiteralTo(__razor_helper_writer, " onclick=\" SetUnlimited(this); \"");

WriteLiteralTo(__razor_helper_writer, "/>");

            
            #line 429 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                                                                            // The label text is the same localised word
                                                                                                                            // SetUnlimited writes into the box.
                                                                                                                            WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan" , "Unlimited"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</label>\r\n");

WriteLiteralTo(__razor_helper_writer, "                                                    ");

            
            #line default
            #line hidden
// Closes the quantity row. Any component markup for this resource is written right after it,
// inside the same table.
WriteLiteralTo(__razor_helper_writer, "\r\n                                                </div>\r\n             " +
"                               </td>\r\n                                        </" +
"tr>\r\n");

            
            #line 436 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                    }
                                    // Components render after their owning resource's row. This
                                    // path also dereferences planDetail without a null check.
                                    if (keyResource.ResourceComponents != null && keyResource.ResourceComponents.Any())
                                    {
                                        // An empty map is used when the plan holds no saved
                                        // components, so the helper gets no saved values.
                                        var resourceComponents = new Dictionary<string, string>();
                                        if (planDetail.ResourceComponents != null)
                                        {
                                            // ToDictionary throws if the saved plan holds two
                                            // components with the same ComponentName.
                                            resourceComponents = planDetail.ResourceComponents.ToDictionary(ress => ress.ComponentName, ress => ress.Value);
                                        }
                                        // Component inputs lock as soon as the plan has sold
                                        // instances, without the PlanId check used for the
                                        // provider picker.
                                        var isDisabled = planDetail.SoldInstances > 0;
                                        

            
            #line default
            #line hidden
            
            #line 444 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                   // The helper receives the resource's components, the saved
                                   // name-to-value map and the resource's supported role
                                   // providers. Its output lands in this section's table, after
                                   // the resource's row.
                                   WriteTo(__razor_helper_writer, SharedHelpers.RenderResourceComponents(keyResource.ResourceComponents, resourceComponents, keyResource.SupportedRoleProviders, "3", "fromplan", isDisabled));

            
            #line default
            #line hidden
            
            #line 445 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                    }
                                }

            
            #line default
            #line hidden
// Closes the table and the body, panel, group and row divs opened at the start of the section.
// When ishideResourceSection is true, none of them were opened.
WriteLiteralTo(__razor_helper_writer, "                            </table>\r\n\r\n                        </d" +
"iv>\r\n                    </div>\r\n                </div>\r\n\r\n            </div" +
">\r\n");

            
            #line 454 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                    }

                }
                else
                {
                    // The composite ids are fixed: "compositehead" for the group, "composite1" for
                    // the checkbox and "composite" for the body. ToggleCResources strips the "1"
                    // to reach the body.
                    var resources = ((List<CResourceModel>)roleResources);

                    // A fixed id, so one page can hold only one composite section for
                    // ToggleCResources to reach.
                    var resCheckboxId = "composite1";


            
            #line default
            #line hidden
// The composite section has no provider row and no hide flags. Its ids, data-role and title key
// are fixed strings.
WriteLiteralTo(__razor_helper_writer, "        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"row\"");

WriteLiteralTo(__razor_helper_writer, " >\r\n            <div");

// ExcludeAll and SetAllAsUnlimited target "composite", the body id, not this group id.
WriteLiteralTo(__razor_helper_writer, " id=\"compositehead\"");

WriteLiteralTo(__razor_helper_writer, " class=\"panel-group   res-section\"");

WriteLiteralTo(__razor_helper_writer, " data-role=\"composite\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                <div");

WriteLiteralTo(__razor_helper_writer, " class=\"panel panel-default\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                    <div");

WriteLiteralTo(__razor_helper_writer, " class=\"panel-heading\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

            
            #line 477 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                         // Like expandResource, this is written bare into the header checkbox tag,
                         // and it also decides whether the tools menu is hidden.
                         var compositeChecked = "";
                        // Here the body class is this string alone, without the extra panel-body
                        // prefix that general sections add.
                        string headAdditionClass = "panel-body panel-collapse collapse";




                        // The composite header opens checked if any composite resource has a saved
                        // quantity above 0 or of -1.
                        foreach (var keyResource in resources)
                        {
                            // The flag is reset for each resource, and only a true value touches
                            // the section-wide values below.
                            var isCompositeSelected = false;

                            // planDetail is read without a null check here, so the composite
                            // section needs ViewBag.PlanDetail set.
                            if (planDetail.Resources != null)
                            {
                                // Matched as the quantity prefill below matches: on IsComposite
                                // and CompositeResourceId.
                                var selRes = planDetail.Resources.FirstOrDefault(item => item.IsComposite && item.ResourceId == keyResource.CompositeResourceId);
                                // A saved quantity of 3 or -1 gives true. A saved 0, or no saved
                                // entry at all, gives false.
                                isCompositeSelected = (selRes != null) && (selRes.Quantity > 0 || selRes.Quantity == -1);
                            }

                            if (isCompositeSelected)
                            {
                                compositeChecked = "checked";
                                // Later resources without a match leave these values as they are,
                                // so one match is enough to open the section.
                                headAdditionClass = "panel-body panel-collapse collapse in";
                            }
                        }



            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n                        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"panel-title checkbox planresourcescheckbox  \"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                            <label>\r\n                                <b>\r" +
"\n                                    <input");

WriteAttributeTo(__razor_helper_writer, "id", Tuple.Create(" id=\"", 14863), Tuple.Create("\"", 14876)
            
            #line 504 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
, Tuple.Create(Tuple.Create("", 14868), Tuple.Create<System.Object, System.Int32>(resCheckboxId
            
            #line default
            #line hidden
, 14868), false)
);

WriteLiteralTo(__razor_helper_writer, " class=\"res-selected\"");

WriteLiteralTo(__razor_helper_writer, " type=\"checkbox\"");

WriteLiteralTo(__razor_helper_writer, " ");

WriteTo(__razor_helper_writer, 
            #line 504 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                                                     compositeChecked

            
            #line default
            #line hidden
);

// ToggleCResources uses the same logic as ToggleResources. Removing "1" from "composite1" reaches
// the body with id "composite".
WriteLiteralTo(__razor_helper_writer, " onclick=\" ToggleCResources(this) \" />\r\n");

WriteLiteralTo(__razor_helper_writer, "                                    ");

            
            #line 505 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                               // The title key is fixed as "Rescomposite" rather than built from
                               // cateRole.
                               WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "Rescomposite"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n                                </b>\r\n                   " +
"         </label>\r\n\r\n                        </div>\r\n                        " +
"<div");

// The tools menu starts hidden unless compositeChecked is "checked". ToggleCResources shows or
// hides it afterwards.
WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 15176), Tuple.Create("\"", 15253)
            
            #line 508 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
, Tuple.Create(Tuple.Create("", 15184), Tuple.Create("ibox-tools", 15184), true)
, Tuple.Create(Tuple.Create(" ", 15194), Tuple.Create("pull-right", 15195), true)
, Tuple.Create(Tuple.Create(" ", 15205), Tuple.Create("mb-23", 15206), true)
, Tuple.Create(Tuple.Create(" ", 15211), Tuple.Create<System.Object, System.Int32>((compositeChecked != "checked" ? "hidden" : "")
            
            #line default
            #line hidden
, 15212), false)
);

WriteLiteralTo(__razor_helper_writer, ">\r\n                            <a");

WriteLiteralTo(__razor_helper_writer, " class=\"dropdown-toggle\"");

WriteLiteralTo(__razor_helper_writer, " data-toggle=\"dropdown\"");

WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                <i");

WriteLiteralTo(__razor_helper_writer, " class=\"fa fa-wrench\"");

WriteLiteralTo(__razor_helper_writer, "></i>\r\n                            </a>\r\n                            <ul");

WriteLiteralTo(__razor_helper_writer, " class=\"dropdown-menu dropdown-user\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                <li>\r\n                                    <a");

WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

// The argument names the composite body, so every composite row's unl box is checked and switched
// to the Unlimited word.
WriteLiteralTo(__razor_helper_writer, " onclick=\"SetAllAsUnlimited(\'composite\');\"");

WriteLiteralTo(__razor_helper_writer, ">");

            
            #line 514 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                           WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "SetAllUnlimited"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</a>\r\n                                </li>\r\n                                <li>\r\n                                    <a");

WriteLiteralTo(__razor_helper_writer, " href=\"#\"");

// Sets every composite box to 0 and enabled, and unchecks every checkbox in the composite body.
// The header checkbox is outside the body and keeps its state.
WriteLiteralTo(__razor_helper_writer, " onclick=\"ExcludeAll(\'composite\');\"");

WriteLiteralTo(__razor_helper_writer, ">");

            
            #line 516 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                              WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan", "ExcludeAll"));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</a>\r\n                                </li>\r\n                            </ul>\r\n                        </div>\r\n                    </div>\r\n\r\n                    <div");

// This id is what the composite header checkbox and both tool actions resolve to.
WriteLiteralTo(__razor_helper_writer, " id=\"composite\"");

// The class is either "panel-body panel-collapse collapse" or the same followed by " in",
// depending on the header loop above.
WriteAttributeTo(__razor_helper_writer, "class", Tuple.Create(" class=\"", 16058), Tuple.Create("\"", 16081)
            
            #line 519 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
, Tuple.Create(Tuple.Create("", 16066), Tuple.Create<System.Object, System.Int32>(headAdditionClass
            
            #line default
            #line hidden
, 16066), false)
);

WriteLiteralTo(__razor_helper_writer, ">\r\n");

                            // Unlike general resources, composite rows fall back to 0 rather than
                            // a default value when nothing is saved.
                            foreach (var keyResource in resources)
                            {
                                // With no plan or no saved resources, every composite box starts
                                // at 0.
                                var selectedValue = 0;
                                if (planDetail != null)
                                {
                                    if (planDetail.Resources != null)
                                    {
                                        // Matches the same saved entry the header loop used, so an
                                        // opened section always shows the quantity that opened it.
                                        var selRes = planDetail.Resources.FirstOrDefault(r => r.IsComposite && r.ResourceId == keyResource.CompositeResourceId);
                                        if (selRes != null)
                                        {
                                            selectedValue = selRes.Quantity;
                                        }
                                    }
                                }

            
            #line default
            #line hidden
// Each composite resource gets its own one-row table inside the shared body div.
WriteLiteralTo(__razor_helper_writer, "                            <table");

WriteLiteralTo(__razor_helper_writer, " class=\"table table-responsive border-less valign-mid \"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                <tr");

// data-toggle on composite rows carries the resource's CategoryName.
WriteLiteralTo(__razor_helper_writer, " data-toggle=\"");

// Composite rows put CategoryName in data-toggle where general rows use SupportedRoleProviders.
WriteTo(__razor_helper_writer, 
            #line 534 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                             keyResource.CategoryName

            
            #line default
            #line hidden
);

WriteLiteralTo(__razor_helper_writer, "\"");

// The res-tr class makes EditPlanChecks apply to composite rows as well.
WriteLiteralTo(__razor_helper_writer, " class=\"res-tr \"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                    <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-6 res-lbl\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n");

WriteLiteralTo(__razor_helper_writer, "                                        ");

            
            #line 537 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                   // Composite rows show DisplayName without the limit star, and
                                   // no limitFlag input is written here.
                                   WriteTo(__razor_helper_writer, keyResource.DisplayName);

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "\r\n                                    </td>\r\n                  " +
"                  <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-2\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                        <input");

WriteLiteralTo(__razor_helper_writer, " type=\"text\"");

// In JavaScript an empty string compares as 0, so a blank box becomes 0 on blur. Typing -1 also
// becomes 0, which leaves the unl checkbox as the only way to set unlimited by hand.
WriteLiteralTo(__razor_helper_writer, " onblur=\" CheckMinVal(this); \"");

WriteLiteralTo(__razor_helper_writer, " style=\"min-width: 100px;\"");

WriteLiteralTo(__razor_helper_writer, " onkeyup=\" CheckMaxVal(this); \"");

WriteLiteralTo(__razor_helper_writer, " data-resid=\"");

// data-resid holds CompositeResourceId, the same key the prefill lookup matches on.
WriteTo(__razor_helper_writer, 
            #line 540 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                                          keyResource.CompositeResourceId

            
            #line default
            #line hidden
);

WriteLiteralTo(__razor_helper_writer, "\"");

// This box carries form-control-min as well as form-control, unlike the general rows' boxes.
WriteLiteralTo(__razor_helper_writer, " class=\"form-control-min form-control\"");

WriteLiteralTo(__razor_helper_writer, " id=\"Qty\"");

WriteLiteralTo(__razor_helper_writer, " name=\"Qty\"");

// value and data-default are the same prefilled number, so unchecking unlimited behaves as it does
// for general rows.
WriteAttributeTo(__razor_helper_writer, "value", Tuple.Create(" value=\"", 17395), Tuple.Create("\"", 17407)
            
            #line 540 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
, Tuple.Create(Tuple.Create("", 17403), Tuple.Create<System.Object, System.Int32>(selectedValue
            
            #line default
            #line hidden
, 17403), false)
);

WriteLiteralTo(__razor_helper_writer, " data-default=\"");

WriteTo(__razor_helper_writer, 
            #line 540 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                                                                                                    selectedValue

            
            #line default
            #line hidden
);

WriteLiteralTo(__razor_helper_writer, "\"");

WriteLiteralTo(__razor_helper_writer, " />\r\n                                    </td>\r\n                  " +
"                  <td");

WriteLiteralTo(__razor_helper_writer, " class=\"col-xs-4\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                        <div");

WriteLiteralTo(__razor_helper_writer, " class=\"\"");

WriteLiteralTo(__razor_helper_writer, ">\r\n                                            <label");

WriteLiteralTo(__razor_helper_writer, " class=\"checkbox-inline\"");

WriteLiteralTo(__razor_helper_writer, "> <input");

WriteLiteralTo(__razor_helper_writer, " type=\"checkbox\"");

// The trailing space inside the class attribute doesn't stop .unl selectors from matching.
WriteLiteralTo(__razor_helper_writer, " class=\"unl \"");

WriteLiteralTo(__razor_helper_writer, " onclick=\" SetUnlimited(this); \"");

WriteLiteralTo(__razor_helper_writer, " />");

            
            #line 543 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                                                                                             WriteTo(__razor_helper_writer, Localizer.T(Html, "add-plan" ,"Unlimited" ));

            
            #line default
            #line hidden
WriteLiteralTo(__razor_helper_writer, "</label>\r\n                                            ");

// Closes the row and this composite resource's own one-row table.
WriteLiteralTo(__razor_helper_writer, "\r\n\r\n                                        </div>\r\n                                    </td>\r\n                                </tr>\r\n                            </table>\r\n");

            
            #line 552 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                                
                            }

            
            #line default
            #line hidden
// Closes the composite body, panel, group and row divs opened at the start of this branch.
WriteLiteralTo(__razor_helper_writer, "                    </div>\r\n\r\n                </div>\r\n    " +
"        </div>\r\n\r\n\r\n\r\n        </div>\r\n");

            
            #line 562 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                }

            
            #line default
            #line hidden
            
            #line 563 "..\..\Areas\Plan\Views\Plan\PlanResources.cshtml"
                
        });
    }
}
}
#pragma warning restore 1591
