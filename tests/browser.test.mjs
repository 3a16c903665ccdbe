// The plan resources page's scripts in headless Chromium, against the app as start.sh serves it.
import { test, before, after } from 'node:test';
import assert from 'node:assert/strict';
import { chromium } from 'playwright-core';

const base = process.env.BASE_URL || 'http://127.0.0.1:8080';
let browser;
before(async () => {
  browser = await chromium.launch({
    executablePath: '/usr/bin/chromium',
    args: ['--no-sandbox', '--disable-gpu', '--disable-quic', '--no-first-run', '--disable-background-networking', '--disable-component-update', '--disable-sync'],
  });
});
after(() => browser.close());

const open = async (path) => {
  const page = await browser.newPage();
  const errors = [];
  page.on('pageerror', (e) => errors.push(e.message));
  await page.goto(base + path);
  await page.waitForLoadState('networkidle');
  return { page, errors };
};
const row = (page, section, resid) => page.locator(`#${section} tr:has(input[data-resid="${resid}"])`);
const visibleRows = (page) => page.$$eval('#virtualization tr[data-toggle]', (rows) =>
  rows.filter((r) => r.offsetParent !== null).map((r) => r.getAttribute('data-toggle')));

test('a section header opens and closes it and its wrench menu acts on it alone', async () => {
  const { page, errors } = await open('/Plan/AddPlan');
  const tools = page.locator('#exchangeserverhead .ibox-tools');
  assert.equal(await page.isVisible('#exchangeserver'), false);
  assert.equal(await tools.isVisible(), false);
  await page.click('#exchangeserver1');
  await page.waitForTimeout(100);
  assert.equal(await page.isVisible('#exchangeserver'), true);
  assert.equal(await tools.isVisible(), true);

  await tools.locator('.fa-wrench').click();
  await tools.getByText('Set all unlimited').click();
  assert.deepEqual(await page.$$eval('#exchangeserver input[type=text]', (i) => i.map((x) => [x.value, x.disabled])),
    [['Unlimited', true], ['Unlimited', true]]);
  assert.equal(await row(page, 'global', 7).locator('input[type=text]').inputValue(), '100');

  await tools.locator('.fa-wrench').click();
  await tools.getByText('Exclude all').click();
  assert.deepEqual(await page.$$eval('#exchangeserver input[type=text], #exchangeserver input.unl', (i) => i.map((x) => x.type === 'text' ? x.value : x.checked)),
    ['0', false, '0', false]);
  assert.equal(await row(page, 'global', 8).locator('input[type=text]').inputValue(), '3');

  await page.click('#exchangeserver1');
  await page.waitForTimeout(400);
  assert.equal(await page.isVisible('#exchangeserver'), false);
  assert.equal(await tools.isVisible(), false);
  assert.deepEqual(errors, []);
});

test('unlimited, minimum and maximum checks on a quantity', async () => {
  const { page, errors } = await open('/Plan/AddPlan');
  const bandwidth = row(page, 'global', 7);
  const box = bandwidth.locator('input[type=text]');
  await box.fill('42');
  await bandwidth.locator('input.unl').click();
  assert.equal(await box.inputValue(), 'Unlimited');
  assert.equal(await box.isDisabled(), true);
  await bandwidth.locator('input.unl').click();
  assert.equal(await box.inputValue(), '42');
  assert.equal(await box.isDisabled(), false);

  await box.fill('0');
  await bandwidth.locator('input.unl').click();
  await bandwidth.locator('input.unl').click();
  assert.equal(await box.inputValue(), '100');

  const snapshots = row(page, 'virtualization', 6).locator('input[type=text]');
  await page.click('#virtualization1');
  await page.selectOption('#Providersvirtualization', 'kvm');
  await snapshots.fill('-3');
  await row(page, 'virtualization', 6).locator('input.unl').click();
  await row(page, 'virtualization', 6).locator('input.unl').click();
  assert.equal(await snapshots.inputValue(), '1');

  const ip = row(page, 'global', 8).locator('input[type=text]');
  await ip.fill('-5');
  await ip.blur();
  assert.equal(await ip.inputValue(), '0');

  await ip.fill('');
  await ip.pressSequentially('999999999');
  assert.equal(await ip.inputValue(), 'Unlimited');
  assert.equal(await ip.isDisabled(), true);
  assert.equal(await row(page, 'global', 8).locator('input.unl').isChecked(), true);
  assert.deepEqual(errors, []);
});

test('a saved plan shows -1 as unlimited and preselects its provider', async () => {
  const { page, errors } = await open('/Plan/AddPlan/8');
  const checkpoints = row(page, 'virtualization', 5);
  assert.equal(await checkpoints.locator('input[type=text]').inputValue(), 'Unlimited');
  assert.equal(await checkpoints.locator('input.unl').isChecked(), true);
  const select = page.locator('#Providersvirtualization');
  assert.deepEqual(await select.locator('option').allTextContents(), ['Hyper-V', 'KVM']);
  assert.equal(await select.inputValue(), 'hyperv');
  assert.equal(await select.isDisabled(), false);
  assert.deepEqual(await visibleRows(page), ['hyperv,kvm', 'hyperv', 'hyperv']);
  await select.selectOption('kvm');
  assert.deepEqual(await visibleRows(page), ['hyperv,kvm', 'kvm']);
  assert.deepEqual(errors, []);

  const sold = await open('/Plan/AddPlan/7');
  assert.equal(await sold.page.locator('#Providersvirtualization').inputValue(), 'kvm');
  assert.equal(await sold.page.locator('#Providersvirtualization').isDisabled(), true);
  assert.deepEqual(await visibleRows(sold.page), ['hyperv,kvm', 'kvm']);
  assert.equal(await row(sold.page, 'exchangeserver', 2).locator('input[type=text]').inputValue(), 'Unlimited');
  assert.deepEqual(sold.errors, []);
});
